using UnityEngine;

[System.Serializable]
public class WaterMovement : MonoBehaviour
{
    public float speed = 0.7f;
    public float alpha = 0.5f; 
    public float waveScale = 3f;

   

   
    public virtual void Update()
    {	
        //normal	
        // PingPong keeps Time.time * speed between 0 and 100, so the UV offset sweeps back and forth
        // between 0 and 15.
        float uv = Mathf.PingPong (Time.time * speed, 100) * .15f;
        this.gameObject.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (uv, uv);
		    
        //alpha rim
        Color color = this.gameObject.GetComponent<Renderer> ().material.color;
        // Reapplied every frame, so a change to alpha in the inspector shows at once.
        color.a = alpha;
        this.gameObject.GetComponent<Renderer> ().material.color = color;
        
        //wave normal detail scale
        this.gameObject.GetComponent<Renderer> ().material.mainTextureScale = new Vector2 (waveScale, waveScale);

    }
    public virtual void Main () {}
}
