using UnityEngine;

public class text2534 : MonoBehaviour {
	public string goldText;

    // Use this for initialization
    void Start () {
        // Gold is stored as a string. A missing key shows blank text.
        goldText = PlayerPrefs.GetString("GoldAmount");
        GetComponent<TextMesh>().text = goldText;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
