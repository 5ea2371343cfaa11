/*
 * Stops a traffic car for a fixed time once something enters this trigger: it waits for the car
 * that reserved the starting point, disables its AI, sends it one fixed OnAIUpdate call, and then
 * re-enables the AI after stopTime seconds.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("TrafficSystem/EventTriggers/SuddenBrake")]
public class TSEventTriggerSuddenBrake : TSEventTrigger
{

    public float stopTime = 10f;

    WaitForSeconds stopWait;

    private void OnTriggerEnter()
    {
        if (isTriggered)
            return;

        StartCoroutine(CheckForPointsCarReference());
    }

    public override void Awake()
    {
        base.Awake();
        // The wait is built once here, so changing stopTime after Awake does not change the stop
        // length.
        stopWait = new WaitForSeconds(stopTime);
    }

    public override void InitializeMe()
    {
        spawnCarOnStartingPoint = false;
    }

    IEnumerator CheckForPointsCarReference()
    {
        isTriggered = true;

        // Polls once per frame until some car has reserved the starting point.
        while (tAI == null)
        {
            if (manager.lanes[startingPoint.lane].points[startingPoint.point].carwhoReserved != null)
            {
                tAI = manager.lanes[startingPoint.lane].points[startingPoint.point].carwhoReserved;
                nav = tAI.GetComponent<TSNavigation>();
                break;
            }
            yield return null;
        }
        DisableCarAI();

        tAI.GetComponent<TSSimpleCar>().OnAIUpdate(0f, 1f, 0f, false);

        yield return stopWait;
        EnableCarAI();
        tAI = null;
        yield break;
    }
}
