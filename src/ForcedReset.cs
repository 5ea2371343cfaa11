/*
 * Each frame, reloads the first currently loaded scene by name when the ResetObject cross-platform
 * button goes down.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

[RequireComponent(typeof(GUITexture))]

public class ForcedReset : MonoBehaviour
{

	// Update is called once per frame
	void Update () {
	
		if(CrossPlatformInputManager.GetButtonDown("ResetObject"))
		{
            UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetSceneAt(0).name);
        }
    }
}
