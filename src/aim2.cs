/*
 * Each LateUpdate points this object at the nearest object tagged ride1, or at the nearest tagged
 * RIDE when no ride1 exists; with neither present the rotation is left unchanged.
 */
using UnityEngine;

public class aim2 : MonoBehaviour
{
    public GameObject CubeArrow;
    // Use this for initialization
    void Start()
    {

    }

    void LateUpdate()
    {

        if (GameObject.FindWithTag("ride1") != null)
        {
            var allObjects = GameObject.FindGameObjectsWithTag("ride1");
            var closestDistance = Mathf.Infinity;
            var currentPosition = transform.position;
            foreach (var currentObject in allObjects)
            {
                // Squared distance ranks candidates the same as true distance without a square
                // root.
                var distance = (currentObject.transform.position - currentPosition).sqrMagnitude;
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    // Called for each closer candidate, so the last call, the nearest one, sets
                    // the final orientation.
                    transform.LookAt(currentObject.transform);
                }
            }

        }

        else if (GameObject.FindWithTag("RIDE") != null)
        {

            var allObjects = GameObject.FindGameObjectsWithTag("RIDE");
            var closestDistance = Mathf.Infinity;
            var currentPosition = transform.position;
            foreach (var currentObject in allObjects)
            {
                var distance = (currentObject.transform.position - currentPosition).sqrMagnitude;
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    transform.LookAt(currentObject.transform);
                }
            }

        }


    }
    // Update is called once per frame
    void Update()
    {
    }
}
