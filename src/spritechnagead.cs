using UnityEngine;
using UnityEngine.UI;
public class spritechnagead : MonoBehaviour {
	public Button currentButton;
	public Canvas LVL;
	private bool spritesChosen;
	public GameObject lock1;
	public GameObject lock2;
	public Sprite newSprite;
  	public Sprite newSprite1;

  	// put this code on a button and assign the new sprite in the inspector. 

	void Start () {
		
	}

	void Update(){
		// spritesChosen stays false here, so this reassigns the sprites every frame while LVL is enabled.
		if (spritesChosen == false) {
				if (LVL.enabled == true) {
				if (lock1.activeInHierarchy == false) {
					currentButton.image.sprite = newSprite;
				}
				
				// Checked last, so newSprite1 overrides newSprite.
				if (lock2.activeInHierarchy == true) {
					currentButton.image.sprite = newSprite1;
				}


			}
		}
	}
}
