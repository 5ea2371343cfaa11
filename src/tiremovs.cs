using UnityEngine;

public class tiremovs : MonoBehaviour {
    public Vector3 pos;
    public GameObject tire;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        pos = tire.gameObject.transform.localEulerAngles;
        // Local angles are copied, so world rotation matches only under like-oriented parents.
        gameObject.transform.localEulerAngles = pos;
    }
}
