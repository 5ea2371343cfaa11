using UnityEngine;
using UnityEngine.UI;

public class textchange : MonoBehaviour {
	public Text titleText;
	// Use this for initialization
	void Start () {
		// Any other LevelNumber2 value keeps the title set in the editor.
		if (PlayerPrefs.GetInt ("LevelNumber2") == 1) {
			titleText.text = "Tree Cutter";
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
