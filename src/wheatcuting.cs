/*
 * Moves one wheat stalk when a vehicle or player passes through its trigger, then marks it
 * harvested so it changes only once. Entry cuts it when the blade is down or hall mode is on; exit
 * handles story-level coffee events, seeding and ploughing. Update shuts off the particles and the
 * harvester effect on the shared manage singleton. It waits for ParticlesActive, which the delayed
 * particleoff call sets, and ParticlesActiveAlt, which is set when the player leaves with the
 * blade down.
 */
using UnityEngine;





public class wheatcuting : MonoBehaviour
{
    public blademove_script BladeMover;
    public hall12 HallController;
    public seedma SeedController;
    public Transform wheat;
    public bool IsHarvested;
    public GameObject particle;
    bool notcut;
    public static wheatcuting Instance;
    public GameObject coffe;
    public GameObject coffe1;

    // Start is called before the first frame update
    void Start()
    {
        
    }


   
    /// <summary>
    /// A blade cut needs harvester1 and a Fire-tagged collider, while a hall cut only needs a
    /// Player-tagged one.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (!IsHarvested)
        {

            if (BladeMover.blade)
            {
                if (GamePoint.game.harvester1 && other.gameObject.tag == "Fire")
                {
                    particle.SetActive(true);



                    // Clearing this shared flag holds the shutdown timer until the player leaves
                    // again.
                    manage.Instance.ParticlesActiveAlt = false;
                    // If an earlier cut already set the flag, no second delayed call is scheduled.
                    if (!manage.Instance.ParticlesActive)
                    {
                        Invoke("particleoff", 1f);

                    }

                    wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y - 2.5f, wheat.position.z);

                    if (!manage.Instance.harvester.isPlaying)
                    {
                        manage.Instance.harvester.Play();

                    }

                    // Set last so later entries and exits leave this stalk alone.
                    IsHarvested = true;
                }

            }
            else if (HallController.hall99)
            {

                if (other.gameObject.tag == "Player")
                {

                    particle.SetActive(true);
                    if (!manage.Instance.ParticlesActive)
                    {
                        Invoke("particleoff", 1f);

                    }

                    wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y - 2.5f, wheat.position.z);

                    IsHarvested = true;


                }
            }

        }

    }

    /// <summary>
    /// The story-1 coffee checks run even for harvested stalks, and the rest run only for
    /// unharvested ones.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (PlayerPrefs.GetInt("story") == 1)
        {


            if (PlayerPrefs.GetInt("LevelNumber") == 6 && other.gameObject.tag == "coffee")
            {
                coffe.SetActive(false);
                coffe1.SetActive(false);
                wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y - 2.5f, wheat.position.z);
                // Entries 0 to 3 of animati and entry 144 of extra must exist on manage.
                manage.Instance.animati[0].enabled = true;
                manage.Instance.animati[1].enabled = true;
                manage.Instance.animati[2].enabled = true;
                manage.Instance.animati[3].enabled = true;

                manage.Instance.extra[144].SetActive(true);
            }
            if (PlayerPrefs.GetInt("LevelNumber") == 7 && other.gameObject.tag == "coffee")
            {
               
                wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y - 2.5f, wheat.position.z);
               
            }
        }
                if (!IsHarvested)
            {
                if (SeedController.seed99)
                {

                    if (other.gameObject.tag == "Player")
                    {
                    // In story 3 only LevelNumber2 values 7 and 14 move the stalk; other levels
                    // leave it unharvested.
                    if (PlayerPrefs.GetInt("story") == 3)
                    {
                        if (PlayerPrefs.GetInt("LevelNumber2")==7)
                        {
                            wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y - 10, wheat.position.z);
                            IsHarvested = true;
                        }
                        if (PlayerPrefs.GetInt("LevelNumber2") == 14)
                        {
                            wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y + 0.5f, wheat.position.z);
                            IsHarvested = true;
                        }
                    }
                        else
                        {
                        wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y + 0.5f, wheat.position.z);
                        IsHarvested = true;
                    }

                }

            }
            else if (!manage.Instance.prado1.activeInHierarchy)
            {
                // Plough cuts apply only in story 1 outside levels 6, 7 and 8, and only when
                // prado1 is inactive.
                if (PlayerPrefs.GetInt("story") == 1 && PlayerPrefs.GetInt("LevelNumber") != 6 && PlayerPrefs.GetInt("LevelNumber") != 7 && PlayerPrefs.GetInt("LevelNumber") != 8)
                {


                    if (attach.Instance.ploughbool && GamePoint.game.harvester1 && other.gameObject.tag == "Fire")
                    {
                        // Uses localPosition, so the 30-unit drop is in the parent's space.
                        wheat.transform.localPosition = new Vector3(wheat.localPosition.x, wheat.localPosition.y - 30f, wheat.localPosition.z);
                        IsHarvested = true;

                    }
                }
              
            }
            // Checked even if this exit just harvested the stalk; it re-arms the shutdown timer
            // when the player leaves with the blade down.
            if (BladeMover.blade && GamePoint.game.harvester1 && other.gameObject.tag == "Player")
            {
                manage.Instance.ParticlesActiveAlt = true;

            }
        }
        
    }
    /// <summary>
    /// Invoked one second after a cut so the Update timer can start.
    /// </summary>
    void particleoff()
    {
        manage.Instance.ParticlesActive = true;
    }
    void Update()
    {
        // Each wheatcuting in the scene adds its own frame time to the shared Timer, so with 10
        // stalks the limit of 50 passes after about 5 seconds.
        if (manage.Instance.ParticlesActive && manage.Instance.ParticlesActiveAlt)
        {
            manage.Instance.Timer += Time.deltaTime;

            if (manage.Instance.Timer > 50)
            {
                // Resets both timer and flag so the next cut starts a fresh countdown.
                particle.SetActive(false);
                manage.Instance.harvester.Stop();
                manage.Instance.ParticlesActive = false;
                manage.Instance.Timer = 0;
            }

        }


    }
}
