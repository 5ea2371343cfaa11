using UnityEngine;

public class wheatstorage : MonoBehaviour
{
    
    public GameObject rccam1;
    public GameObject cam;
    public GameObject truck1;
    public GameObject truck2;
    public GamePoint ScoreBoard;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    

    private void OnTriggerEnter(Collider other)
    {

        if(other.gameObject.tag=="Player")
        {
            truck1.SetActive(false);
            truck2.SetActive(true);
            cam.SetActive(true);
            rccam1.SetActive(false);
            // Swaps truck1 for truck2 and switches camera, then ends the level 6 seconds later.
            // Each new Player entry schedules another win call.
            Invoke("win",6f);
        }
    }
    void win()
    {
        ScoreBoard.EndCanWin();
    }


    






    // Update is called once per frame
    void Update()
    {
        
    }
}
