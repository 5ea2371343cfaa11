using UnityEngine;

public class crashed : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The handler is empty, so collisions with this object have no effect.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
    }

    
}
