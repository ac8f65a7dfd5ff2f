using UnityEngine;
using UnityEngine.SceneManagement;


public class GuiController : MonoBehaviour {
    
    //metodo para passar para outra cena 
    public void GoToScene(string sceneName)
    {
        // The scene name comes from the UI button event. Loads go through SceneController like the
        // other scripts.
        SceneController.getInstance().LoadScene(sceneName);
    }
}
