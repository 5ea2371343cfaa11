/*
 * Spawns rocketPrefab at barrelEnd's position and rotation on a repeating timer. The timer fires
 * every 2 seconds when the saved LevelNumber is 8 and every second otherwise, and the first spawn
 * waits the same delay.
 */
using UnityEngine;

public class beaninstatntiat : MonoBehaviour

{

    public Rigidbody rocketPrefab;

    public Transform barrelEnd;

    void intan()
    {
        Instantiate(rocketPrefab , barrelEnd.position , barrelEnd.rotation);
    }
    void Start()

    {
        if(PlayerPrefs.GetInt("LevelNumber")==8)
        {
            InvokeRepeating("intan", 2f, 2f);
        }
        else
        {
            InvokeRepeating("intan", 1f, 1f);

        }

    }

    void Update()
    {

    }

}
