/*
 * When a Player-tagged collider leaves this trigger and the water source or the chemical source
 * has water set, this raises the wheat transform by 0.95 units and tints this sprite 0.3 seconds
 * later. HasTriggered stops any repeat until something clears it.
 */
using UnityEngine;

public class spritecolor : MonoBehaviour {
	public bool HasTriggered;
	public watermachine WaterSource;
	public chemical ChemicalSource;
	public Transform wheat;
    /// <summary>
    /// Color32 channels are scaled by 255 when converted, so this default tint becomes Color(0, 1,
    /// about 0.29, 1).
    /// </summary>
    public Color var = new Color32(0, 255, 75, 255);
    // Use this for initialization
    void Start () {
		
	}
	void colorchange()
    {
        GetComponent<SpriteRenderer>().color = var;
    }
    void OnTriggerExit(Collider other) // diese Trigger beschreibung ist von dem Objekt aus gesehen
    {
        if (HasTriggered == false)
        {
            if (WaterSource.water == true)
            {
                if (other.gameObject.tag == "Player")
                {
                    // Invoke finds colorchange by its string name, so renaming that method would
                    // silently stop the tint, while the wheat still moves at once.
                    Invoke("colorchange", 0.3f);
                    wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y + 0.95f, wheat.position.z);
                    HasTriggered = true;
                }
            }
            else if (ChemicalSource.water == true)
            {
                // This branch is reached only when WaterSource.water is false.
                if (other.gameObject.tag == "Player")
                {
                    Invoke("colorchange", 0.3f);
                    wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y + 0.95f, wheat.position.z);
                    HasTriggered = true;
                }
            }
        }
    }
    void Update () {

	}
}
