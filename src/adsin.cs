using UnityEngine;
public class adsin : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void StartApp()
    {
       
    }

        
}
