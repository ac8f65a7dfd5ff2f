using UnityEngine;

/// <summary>
/// Startup scene script that jumps to the menu on its first frame.
/// </summary>
public class inicio : MonoBehaviour {


    /// <summary>
    /// Starts at 0, so the load runs once.
    /// </summary>
    private int cont;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        //passando para a cena do menu principal 
        if (cont <= 0)
        {
            // This happens in Update, not Start, so the startup scene gets one frame first.
            SceneController.getInstance().LoadScene("menu");
            // Stops the load from being requested again on later frames.
            cont++;
        }

    }
}
