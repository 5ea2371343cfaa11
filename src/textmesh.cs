using UnityEngine;

public class textmesh : MonoBehaviour {
    /// <summary>
    /// This field hides the inherited Component.name, so name here means the TextMesh.
    /// </summary>
    public TextMesh name;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
