/*
 * Advances a shared count when this object is triggered. A fork-tagged collider shows and
 * unparents the fork at once; a cutter-tagged collider shows an indicator and, two seconds later,
 * reveals and unparents the first child of the tree-tagged object. Both paths add two to
 * countman.orgcou, hide this object and call game.EndCanWin when the count equals countman.countt,
 * which is set to 16 a tenth of a second after start.
 */
using UnityEngine;
using static count;
using static GamePoint;
using UnityEngine.UI;

public class ForkLevel : MonoBehaviour
{
    public GameObject fork;
    public Transform tree;
    public bool touch1;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("delay", 0.1f);
    }
    void delay()
    {
        countman.countt = 16;
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "fork" && touch1 == false)
        {
            countman.orgcou++;
            fork.SetActive(true);
            countman.orgcou += 1;
            fork.transform.parent = null;
            this.gameObject.SetActive(false);
            touch1 = true;
            
            Debug.Log("triggger");
            if (countman.orgcou == countman.countt)
            {

                game.EndCanWin();
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "cutter" && touch1 == false)
        {
            manage.Instance.extra[39].SetActive(true);
            Invoke("treecut",2f);
            // Set here, before treecut runs, so repeated OnTriggerStay calls during the two-second
            // wait schedule it only once.
            touch1 = true;
        }
    }
    void touchtru()
    {
        
    }
    void treecut()
    {
        countman.orgcou++;
        tree = GameObject.FindWithTag("tree").transform;
        tree.gameObject.SetActive(true);
        countman.orgcou += 1;

        tree.transform.GetChild(0).transform.gameObject.SetActive(true);
        tree.transform.GetChild(0).transform.parent = null;
        this.gameObject.SetActive(false);
        touch1 = true;
        Debug.Log("triggger");
        manage.Instance.extra[39].SetActive(false);
        if (countman.orgcou == countman.countt)
        {

            game.EndCanWin();

        } 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
