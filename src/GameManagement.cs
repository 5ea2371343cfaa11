using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Placeholder component whose lifecycle methods do nothing.
/// </summary>
public class GameManagement : MonoBehaviour
{
    public GameObject knockout; 

    private void Awake()
    {
    }
    // Start is called before the first frame update
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
}
