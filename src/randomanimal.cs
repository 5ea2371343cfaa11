/*
 * Turns on one of three animal objects, picked at random, when the scene starts.
 */
using UnityEngine;

public class randomanimal : MonoBehaviour {
    public GameObject Animal4Object, Animal5Object, Animal6Object;
    public int AnimalIndex;
	// Use this for initialization
	void Start () {
        // The integer overload excludes the upper bound, so the index is 4, 5 or 6.
        AnimalIndex = Random.Range(4, 7);
        if (AnimalIndex == 4)
        {
            Animal4Object.SetActive(true);
            
        }
        if (AnimalIndex == 5)
        {
            Animal5Object.SetActive(true);
        }
        if (AnimalIndex > 5)
        {
            Animal6Object.SetActive(true);
        }
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
