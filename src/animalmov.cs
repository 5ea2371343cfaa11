/*
 * Moves AnimalBody forward at speed units per second and turns it 180 degrees on any collision
 * except with an object tagged terrian1.
 */
using UnityEngine;

public class animalmov : MonoBehaviour {
	public GameObject AnimalBody;
	public float speed;
	void Start () {
		
	}
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag!="terrian1")
		{
			AnimalBody.transform.localEulerAngles=new Vector3(0,AnimalBody.transform.localEulerAngles.y-180,0);
		}
	}
	// Update is called once per frame
	void Update () {
		
		AnimalBody.transform.Translate(Vector3.forward*Time.deltaTime * speed);
		}
}
