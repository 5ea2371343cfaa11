/*
 * Reads a player name from a UI text field, stores it in PlayerPrefs, and shows or hides the name
 * panel with a button sound from Levels.Instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class playernameget : MonoBehaviour {

	public Text  Username_field;
	public Text secod;
	public GameObject playername;

	void Start () {
	


		
	}
	void awake()
	{
		
	}
	public  void nameset()
	{
		Levels.Instance.button.Play ();
		 string enteredName = Username_field.text;
				Debug.Log(enteredName); 
			// Stored under the key GoldAmount, so code reading the name must use that key.
			PlayerPrefs.SetString("GoldAmount",enteredName);
			print("GoldAmount " + PlayerPrefs.GetString("GoldAmount"));
								
		playername.SetActive (false);
		Levels.Instance.playerna ();
	}
	public void playern()
	{
		Levels.Instance.button.Play ();
		playername.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
