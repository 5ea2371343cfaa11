using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class checkpoints : MonoBehaviour
{
    [System.NonSerialized]
    public static Transform playerTransform;
    public Text theTextComponent;
    public int checkpoint;
    public virtual void Start()
    {
        // Each checkpoint overwrites this shared static. Throws if nothing is tagged Player.
        playerTransform = GameObject.FindGameObjectWithTag("Player").transform;
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        // Only the current target counts, so checkpoints must be hit in array order and any other
        // one is ignored.
        if (other.CompareTag("Player") && transform == CarCheckpoint.checkPointArray[CarCheckpoint.currentCheckpoint].transform)
        {

            //if the checkpoint isnt the last one, iterate through the checkpoints in order
            if (CarCheckpoint.currentCheckpoint + 1 < CarCheckpoint.checkPointArray.Length)
            {
                //if the current checkpoint is the first on the list, it means the player has finished a lap so add one to the lap count
                if (CarCheckpoint.currentCheckpoint == 0)
                {
                    // Each pass of checkpoint 0 adds a lap, including the very first.
                    CarCheckpoint.currentLap = CarCheckpoint.currentLap + 1;
                }
                CarCheckpoint.currentCheckpoint++;

            }
            else
            {
                //reset back to the first checkpoint
                CarCheckpoint.currentCheckpoint = 0;
            }

            visualAid();
            // Saves the index of the next target, not the one just passed.
            PlayerPrefs.SetInt("checkpoint", CarCheckpoint.currentCheckpoint);
        }
    }

    public virtual void visualAid()
    {
        //visually distinguish the new target checkpoint for the user. Fade all other checkpoint targets but keep them collidable
        for (int i = 0, j = CarCheckpoint.checkPointArray.Length; i < j; i++)
        {
            // Every checkpoint fades to 0.2 first, including the target, which the lines below
            // then raise to 0.8.
            float alpha = .2f;
            Color tempcolour = CarCheckpoint.checkPointArray[i].GetComponent<Renderer>().material.color;
            tempcolour.a = alpha;
            CarCheckpoint.checkPointArray[i].GetComponent<Renderer>().material.color = tempcolour;
        }

        float alpha1 = .8f;
        Color tempcolour1 = CarCheckpoint.checkPointArray[CarCheckpoint.currentCheckpoint].GetComponent<Renderer>().material.color;
        tempcolour1.a = alpha1;
        CarCheckpoint.checkPointArray[CarCheckpoint.currentCheckpoint].GetComponent<Renderer>().material.color = tempcolour1;
    }

    public virtual void Main()
    {
    }
}
