using UnityEngine;

public class btnoffsc : MonoBehaviour {

    public GameObject[] btns;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Hides every listed button; an empty array does nothing.
    /// </summary>
    public void btnsoff()
    {
        for(int a=0;a<btns.Length; a++)
        {
            btns[a].SetActive(false);
        }
       
    }
}
