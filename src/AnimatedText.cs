/*
 * Types the first mission string onto a Text, revealing one more character every 0.03 seconds
 * through an endless coroutine started in Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimatedText : MonoBehaviour
{
	public Text TextArea;
	public string[] MissionStateMent;
	private int stringIndex;
	private int CharterIndex;

	// Use this for initialization
	void Start()
	{
		StartCoroutine ("WaitForNextLetter");
	}

	IEnumerator WaitForNextLetter()
	{
		while (true) {
			yield return new WaitForSeconds (0.03f);

			// Using <= lets Substring reach the whole string; after that the loop keeps waiting
			// without changing the text.
			if (CharterIndex <= MissionStateMent [stringIndex].Length) 
			{
				TextArea.text = MissionStateMent [stringIndex].Substring (0, CharterIndex);
				CharterIndex++;
			} 
		
		}

	}


	IEnumerator ClearingScreen()
	{
		yield return new WaitForSeconds (5f);
		gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update()
	{

	}
}
