/*
 * Moves AnimalBody forward at Speed units per second, turning it 180 degrees only on collisions
 * with an object tagged cube1.
 */
using UnityEngine;

public class animalmov1 : MonoBehaviour {
	public GameObject AnimalBody;
	public float Speed;
	void Start () {
		
	}
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag=="cube1")
		{
			AnimalBody.transform.localEulerAngles=new Vector3(0,AnimalBody.transform.localEulerAngles.y+180,0);
		}
	}
	// Update is called once per frame
	void Update () {
		
		AnimalBody.transform.Translate(Vector3.forward*Time.deltaTime * Speed);
		}
}
