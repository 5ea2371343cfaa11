using UnityEngine;

public class spriteon_off : MonoBehaviour {
	public Renderer rend;
	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer> ();
		rend.enabled = false;
		// Starts hidden, then flips every 0.5 s, giving a 1 s blink cycle.
		InvokeRepeating("call",0.5f,0.5f);
	}
	void call(){
		if (rend.enabled == false) {
			rend.enabled = true;
		}
		else {
			rend.enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
