using UnityEngine;

public class chemical : MonoBehaviour
{
    public GameObject waterfal;
    public bool water;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Button handler that shows waterfal and sets water. Nothing here reverses it.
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
