/*
 * Plays a sequence of typed mission lines. After timedelay, textcall restarts the typing coroutine
 * each second and stri checks twice a second whether the current line is finished, then starts
 * ClearingScreen. Typing reveals one more character every 0.1 seconds and starts that line's audio
 * once. ClearingScreen blanks the text, swaps this1 for other and moves to the next line,
 * resetting the character and audio state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimatedText1 : MonoBehaviour
{
	public Text TextArea;
	public string[] MissionStateMent;
	public int stringIndex;
	public int CharterIndex;
	public static AnimatedText1 Instance;
	public float TextInterval,ClearDelay,StartInterval,RepeatInterval,timedelay;
	public GameObject other,this1;
	public Image TypingImage;
	public AudioSource[] LineAudioSources;
    bool lineAudioStarted;
	void Awake (){ Instance = this;}

	// Use this for initialization
	void Start()
	{
        TypingImage.enabled = false;

        Invoke ("wait", timedelay);
	}
	void wait()
	{
		
		// Each restart stops the previous coroutine, so two never type at once, and CharterIndex
		// persists so typing resumes where it was.
		InvokeRepeating ("textcall", 0f, 1f);
		InvokeRepeating ("stri", 1f, .5f);
	}
	void stri()
	{
		if (stringIndex < MissionStateMent.Length) {

			// Greater than Length means one step past the full line has already been shown.
			if (CharterIndex > MissionStateMent [stringIndex].Length && gameObject.activeInHierarchy) { 			

				StartCoroutine ("ClearingScreen");
			

		
		}
		}

	}
	public void textcall()
	{
		
		if (gameObject.activeInHierarchy) {
			
				StopCoroutine ("WaitForNextLetter");
				StartCoroutine ("WaitForNextLetter");


		}


	}

	IEnumerator WaitForNextLetter()
	{
        TypingImage.enabled = true;
		while (true)
		{
			yield return new WaitForSeconds(0.1f);
		
			if (CharterIndex <= MissionStateMent[stringIndex].Length) {
				
				
				TextArea.text = MissionStateMent [stringIndex].Substring (0, CharterIndex);
				CharterIndex++;

                // lineAudioStarted lets each line's voice clip start once; ClearingScreen resets it.
                if (!lineAudioStarted && !LineAudioSources[stringIndex].isPlaying)
                {
                    LineAudioSources[stringIndex].Play();
                    lineAudioStarted = true;
                }
		

			}

		}

	}


	IEnumerator ClearingScreen()
	{
		yield return new WaitForSeconds(1f);
		Debug.Log ("waitttt");
		TextArea.text = null;
			this1.gameObject.SetActive (false);
		other.gameObject.SetActive (true);
		stringIndex++;
		CharterIndex = 0;
        lineAudioStarted = false;


	}

	// Update is called once per frame
	void Update()
	{

	}
}
