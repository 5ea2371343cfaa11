/*
 * Switches this object's BoxColliders between trigger and solid, picking each one by its position
 * in GetComponents order. Start makes the second collider a trigger and, depending on scene
 * objects, may make the fifth solid. Under one saved progress combination it also schedules
 * harvester1, which makes the second collider solid again. colll is called from outside and makes
 * colliders solid according to which watched objects are active.
 */
using UnityEngine;

public class boxcollider : MonoBehaviour
{
    BoxCollider[] colliders;
    public GameObject[] arr;
    public GameObject harvester;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("story") == 2 && PlayerPrefs.GetInt("LevelNumber1") == 8)
        {
            // Fires one second later, after the trigger setup below, so its solid setting wins.
            Invoke("harvester1", 1);

        }
        colliders = GetComponents<BoxCollider>();
        colliders[1].isTrigger = true;

        // Reading arr[6] means arr needs at least seven entries.
        if (manage.Instance.prado2.activeInHierarchy && arr[6].activeInHierarchy)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[4].isTrigger = false;

        }

        if (manage.Instance.extra[38].activeInHierarchy)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[4].isTrigger = false;
        }
    }
    void harvester1()
    {
        colliders = GetComponents<BoxCollider>();
        colliders[1].isTrigger = false;
        Debug.Log("coliiderss");

    }
    /// <summary>
    /// An active harvester makes collider 1 solid and skips arr; otherwise entries 0 and 1 map to
    /// index 1, entries 2, 4 and 5 to index 2, and entry 3 to index 3.
    /// </summary>
    public void colll()
    {
        Debug.Log("collllllllll");
        if (harvester.activeInHierarchy)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].isTrigger = false;
        }
        else
        {
            if (arr[0].activeInHierarchy)
            {
                colliders = GetComponents<BoxCollider>();
                colliders[1].isTrigger = false;
            }
            if (arr[1].activeInHierarchy)
            {
                colliders = GetComponents<BoxCollider>();
                colliders[1].isTrigger = false;
            }
            if (arr[2].activeInHierarchy)
            {
                colliders = GetComponents<BoxCollider>();
                colliders[2].isTrigger = false;
            }
            if (arr[3].activeInHierarchy)
            {
                colliders = GetComponents<BoxCollider>();
                colliders[3].isTrigger = false;
            }
            if (arr[4].activeInHierarchy)
            {
                colliders = GetComponents<BoxCollider>();
                colliders[2].isTrigger = false;
            }
            if (arr[5].activeInHierarchy)
            {
                colliders = GetComponents<BoxCollider>();
                colliders[2].isTrigger = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
