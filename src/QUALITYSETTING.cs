using UnityEngine;
using UnityEngine.UI;

public class QUALITYSETTING : MonoBehaviour {
	public Slider graphic_slider;
	// Use this for initialization
	void Start () {
		// With no saved key, the slider's default of 1 is applied and saved for the branch below.
		if (!PlayerPrefs.HasKey ("Graphics_N")) {
			graphic_slider.value = 1;
			graphic_control ();
		}
		if (PlayerPrefs.GetInt ("Graphics_N") == 0) {
			QualitySettings.SetQualityLevel (0);
			graphic_slider.value = 0;
		} else if (PlayerPrefs.GetInt ("Graphics_N") == 1) {
			QualitySettings.SetQualityLevel (1);
			graphic_slider.value = 1;
		} else if (PlayerPrefs.GetInt ("Graphics_N") == 2) {
			// Slider step 2 maps to quality index 6, not 2.
			QualitySettings.SetQualityLevel (6);
			graphic_slider.value = 2;

		}
		
	}

	public void graphic_control()
	{
		// Exact comparisons assume a whole-number slider; any other value changes nothing.
		if (graphic_slider.value == 0) {

			QualitySettings.SetQualityLevel (0);
			PlayerPrefs.SetInt ("Graphics_N", 0);
		}

		if (graphic_slider.value == 1) {
			QualitySettings.SetQualityLevel (1);
			PlayerPrefs.SetInt ("Graphics_N", 1);
		}
		if (graphic_slider.value == 2) {
			QualitySettings.SetQualityLevel (6);
			PlayerPrefs.SetInt ("Graphics_N", 2);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
