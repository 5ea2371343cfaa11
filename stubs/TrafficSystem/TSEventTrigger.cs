// Stand-in for the traffic system's event trigger and traffic manager (not their code): the lanes
// and points where cars reserve their place, and a trigger that can switch a car's AI off and on.
using UnityEngine;

public class TSTrafficManager : MonoBehaviour
{
    public TSLane[] lanes;
}

[System.Serializable]
public class TSLane
{
    public TSPoint[] points;
}

[System.Serializable]
public class TSPoint
{
    /// <summary>The car that has reserved this point, if any.</summary>
    public TSTrafficAI carwhoReserved;
}

[System.Serializable]
public class TSStartingPoint
{
    public int lane;
    public int point;
}

public class TSEventTrigger : MonoBehaviour
{
    public TSTrafficManager manager;
    public TSStartingPoint startingPoint = new TSStartingPoint();
    public bool spawnCarOnStartingPoint = true;
    public bool isTriggered;
    public TSTrafficAI tAI;
    public TSNavigation nav;

    public virtual void Awake()
    {
        InitializeMe();
    }

    public virtual void InitializeMe()
    {
    }

    public void DisableCarAI()
    {
        tAI.enabled = false;
        if (nav != null) nav.enabled = false;
    }

    public void EnableCarAI()
    {
        tAI.enabled = true;
        if (nav != null) nav.enabled = true;
    }
}
