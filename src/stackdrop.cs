using UnityEngine;

public class stackdrop : MonoBehaviour {

    public GamePoint GamePointTarget;
    // Use this for initialization
    void Start () {
		
	}
    void OnTriggerExit(Collider other) // diese Trigger beschreibung ist von dem Objekt aus gesehen
    {
        if (other.gameObject.tag == "sack")
        {
            // EndCan runs 2 s after each sack leaves. Several sacks queue several calls.
            Invoke("endcan12", 2f);
        }
    }
    void endcan12()
    {
        GamePointTarget.EndCan();
    }
    // Update is called once per frame
    void Update () {
	}
}
