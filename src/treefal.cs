using UnityEngine;

public class treefal : MonoBehaviour
{
    public ForkLevel forkController;
    public GameObject tree1, tree2, tree3;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Runs every physics step while the player is inside and touch1 is set. It hides the three
    /// trees and shows child 0, which must exist.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player"&&forkController.touch1)
        {
            tree1.SetActive(false);
            tree2.SetActive(false);
            tree3.SetActive(false);
            gameObject.transform.GetChild(0).transform.gameObject.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
