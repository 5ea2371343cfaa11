using UnityEngine;

public class watermachine : MonoBehaviour
{
    public GameObject waterfal;
    public bool water;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Button handler that shows the waterfall and sets water; nothing here clears either one.
    /// </summary>
    public void btnwater()
    {
        waterfal.SetActive(true);
        water = true;

    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
