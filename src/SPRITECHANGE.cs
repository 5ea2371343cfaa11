using UnityEngine;
using UnityEngine.UI;
public class SPRITECHANGE : MonoBehaviour {
	public Button currentButton;
	public Canvas LVL;
	private bool spritesChosen;
		public GameObject lock1;
	public GameObject lock2;
	public Sprite newSprite;
  	public Sprite newSprite1;
  	public Sprite locksprite;

  	// put this code on a button and assign the new sprite in the inspector. 

	void Start () {
		
	}

	void Update(){

		if (LVL.enabled== false) {
			spritesChosen = false;
		}

		// Hiding LVL clears spritesChosen, so the sprites are picked once each time the canvas is shown
		// again.
		if (spritesChosen == false) {
			if (LVL.enabled== false) {
				currentButton.image.sprite = locksprite;
			}
				if (LVL.enabled == true) {
				if (lock1.activeInHierarchy == false) {
					currentButton.image.sprite = newSprite;
				}
				
				// Checked after lock1, so newSprite1 wins when both conditions hold.
				if (lock2.activeInHierarchy == true) {
					currentButton.image.sprite = newSprite1;
				}
				Levels.Instance.expectioncae ();

				spritesChosen = true;
			}
		}
	}
}
