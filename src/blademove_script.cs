/*
 * Toggles the blade animation. bladeover enables the Animator and sets blade; bladestop disables
 * the Animator, clears blade and hides the first two manage.Instance.extra objects. The static
 * blad is assigned in Awake so other scripts can call these methods.
 */
using UnityEngine;

public class blademove_script : MonoBehaviour

{
    public bool blade;
    public static blademove_script blad;
    // Start is called before the first frame update
    void Start()

    {
        gameObject.GetComponent<Animator>().enabled = false;
        blade = false;
    }
    private void Awake()
    {
        blad = this;
    }
    public void bladeover()
    {
        gameObject.GetComponent<Animator>().enabled = true;
        blade = true;
    }
    public void bladestop()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        blade = false;
        manage.Instance.extra[0].SetActive(false);
        manage.Instance.extra[1].SetActive(false);
    }

    
    // Update is called once per frame
    void Update()

    {

    }

}
