using UnityEngine;
using UnityEngine.UI;
public class NosOff : MonoBehaviour
{
    public Slider NosSlider;
    public GameObject NosEffect;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
   
    /// <summary>
    /// On player contact, nearly empties the boost meter and clears all constraints on the first
    /// Player-tagged rigidbody.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag =="Player")
        {
            print("yes");
            NosSlider.value =0.01f;
           
            GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
        }
    }
}
