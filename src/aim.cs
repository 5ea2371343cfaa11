/*
 * Turns this object each LateUpdate toward the nearest object tagged aim1. If there is none, it
 * eases the object around the vertical axis toward the nearest object tagged aim. When neither tag
 * exists and LevelNumber is not 1, the stored level decides whether CubeArrow is hidden. The tag
 * searches run every frame.
 */
using UnityEngine;

public class aim : MonoBehaviour
{


    public GameObject CubeArrow;

    void cubeoff()
    {
        CubeArrow.SetActive(false);


    }

    void LateUpdate()
    {

        // aim1 targets take priority; the aim branch runs only when none of them exist.
        if (GameObject.FindWithTag("aim1") != null)
        {
            var allObjects = GameObject.FindGameObjectsWithTag("aim1");
            // Starting at Infinity makes the first candidate always count as closer.
            var closestDistance = Mathf.Infinity;
            var currentPosition = transform.position;
            foreach (var currentObject in allObjects)
            {
                // Squared distance keeps the same ordering without a square root, e.g. offsets of
                // 3 and 4 give 25.
                var distance = (currentObject.transform.position - currentPosition).sqrMagnitude;
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    // LookAt runs for each closer candidate in turn, so the last one, the nearest,
                    // sets the final orientation.
                    transform.LookAt(currentObject.transform);
                }
            }

        }

        else if (GameObject.FindWithTag("aim") != null)
        {

            var allObjects = GameObject.FindGameObjectsWithTag("aim");
            var closestDistance = Mathf.Infinity;
            var currentPosition = transform.position;
            var currentRotation = transform.rotation;
            foreach (var currentObject in allObjects)
            {
                var distance = (currentObject.transform.position - currentPosition).sqrMagnitude;
                if (distance < closestDistance)
                {
                    closestDistance = distance;

                    var dir = currentObject.transform.position - transform.position;
                    // Zeroing y keeps the turn horizontal, so the object yaws without pitching
                    // toward targets above or below it.
                    dir.y = 0;
                    Quaternion rotation = Quaternion.LookRotation(dir);
                    // Eases about five times the frame time toward the target, always from the
                    // frame's starting rotation, so the last closer candidate (the nearest) decides.
                    transform.rotation = Quaternion.Slerp(currentRotation, rotation, Time.deltaTime * 5);


                }
            }




        }



        else if (GameObject.FindWithTag("aim") == null && PlayerPrefs.GetInt("LevelNumber") != 1)
        {
            // Reached only with no aim or aim1 objects and a level other than 1. Levels 2 to 4, 6,
            // 7, 11 to 13, 15, 16 and 20 hide CubeArrow; levels 5, 8 to 10, 14, 17 to 19 and any
            // other value leave it as it is.
            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                CubeArrow.SetActive(false);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {
                CubeArrow.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 4)
            {
                CubeArrow.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
            }

            else if (PlayerPrefs.GetInt("LevelNumber") == 6)
            {
              CubeArrow.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                CubeArrow.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 9)
            {
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 11)
            {
                CubeArrow.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 12)
            {
                CubeArrow.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 13)
            { CubeArrow.SetActive(false);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 14)
            {
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 15)
            {
                CubeArrow.SetActive(false);
            }

            else if (PlayerPrefs.GetInt("LevelNumber") == 16)
            {
                CubeArrow.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 17)
            {
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 18)
            {
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 19)
            {
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 20)
            {
                CubeArrow.SetActive(false);
            }





        }

    }
}
