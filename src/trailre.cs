using UnityEngine;

public class trailre : MonoBehaviour
{
    public GameObject trailRendererObject;
    public hall12 hallSource;
    public Vector3 trailVectorPosition;
    private bool trailActiveBool;
    // Start is called before the first frame update
    void Start()
    {
        trailActiveBool = true;
        trailRendererObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // The trail object follows this object's x and z only while hall99 is set; its height
        // stays fixed.
        if(hallSource.hall99==true)
        {
            trailVectorPosition = gameObject.transform.position;
            trailRendererObject.transform.position = new Vector3(trailVectorPosition.x,-294.9f,trailVectorPosition.z);
        }
    }
}
