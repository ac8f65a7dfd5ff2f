using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes by name. Every level's end screen freezes time (Time.timeScale = 0), so the load
/// sets it back to 1 first.
/// </summary>
public class SceneController : Singleton<SceneController>
{
    //metodo para carregar uma cena
    public void LoadScene(string sceneName)
    {
        //descongela o tempo
        Time.timeScale = 1f;
        SceneManager.LoadScene(sceneName);
    }
}
