using UnityEngine;

public class onoff_script : MonoBehaviour
{


    bool rendererHidden = false;
    Renderer rendering;
    // Start is called before the first frame update
    void Start()
    {
        if (rendering != null)
        {
            rendering.enabled = true;
        }

        rendering = gameObject.GetComponent<Renderer>();
        // Toggles visibility every half second, hiding on the first call, so one full blink takes
        // a second.
        InvokeRepeating("showGogo", 0, 0.5f);
        
    }

    void showGogo()
    {
        if (!rendererHidden){
            rendering.enabled = false;
            rendererHidden = true;
        }else{
            rendering.enabled = true;
            rendererHidden = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
