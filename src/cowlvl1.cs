using UnityEngine;

public class cowlvl1 : MonoBehaviour {
    public GameObject CowObject;
    public GameObject horse;
	// Use this for initialization
	void Start () {
        // Both start hidden: LevelNumber1 14 shows the horse, 15 the cow, and any other value
        // shows neither.
        CowObject.SetActive(false);
        horse.SetActive(false);
        if(PlayerPrefs.GetInt("LevelNumber1") == 14)
        {
            horse.SetActive(true);
        }
      if(PlayerPrefs.GetInt("LevelNumber1") == 15)
        {
            CowObject.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
