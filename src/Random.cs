using UnityEngine;

/// <summary>
/// Empty component. Its lowercase name does not clash with UnityEngine.Random.
/// </summary>
public class random : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}

    // Update is called once per frame
    void Update () {
	
	}
}
