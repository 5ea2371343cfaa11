using UnityEngine;

public class nosPlayScreen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Onfunc and Offfunc switch emission on the first object tagged "nos"; it must exist, and
    /// without a ParticleSystem nothing changes.
    /// </summary>
    public void Onfunc()
    {
        if (GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>())
        {
            GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>().enableEmission = true;
        }

      
    }

    public void Offfunc()
    {
        if (GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>())
        {
            GameObject.FindGameObjectWithTag("nos").GetComponent<ParticleSystem>().enableEmission = false;
        }
        
    }
    
 
}
