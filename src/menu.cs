/*
 * Drives the main menu. The Menus, Info and niveis panels are swapped in pairs so that one screen
 * shows at a time, and the skin and level methods load scenes by name through
 * Singleton<SceneController>.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour
{
    //Aqui usamos todos los GameObject necesarios
    public GameObject Menus;
    public GameObject Info;
    public GameObject niveis;
    void Start(){
       
    }
    void Update(){

    }
    /// <summary>
    /// Hides the main panel and shows level selection; voltainicio does the reverse.
    /// </summary>
    public void inicia(){
        Menus.SetActive(false);
        niveis.SetActive(true);
    }
    public void skin()
    {
        Singleton<SceneController>.getInstance().LoadScene("skins");
    }
    public void voltainicio()
    {
        niveis.SetActive(false);
        Menus.SetActive(true);
    }
    public void controles(){
        Menus.SetActive(false);
        Info.SetActive(true);
    }
    //en este boton tenemos el codigo que te permite volver al primer menu
    public void voltar() {
        Menus.SetActive(true);
        Info.SetActive(false);
    }
    public void multiplayer()
    {
        // Time.timeScale is global and persists across scene loads, so it is reset to 1 here in
        // case an earlier scene left time stopped. This load goes straight through SceneManager,
        // not SceneController.
        Time.timeScale = 1f;
        SceneManager.LoadScene("multplayer");
    }
    //el boton de salir cierra el juego
    public void sair() {
        Application.Quit();
    }
    /// <summary>
    /// Each nN method loads one fixed level scene, and the name must match a scene included in the
    /// build.
    /// </summary>
    public void n1(){
        Singleton<SceneController>.getInstance().LoadScene("game");
    }
    public void n2(){
        Singleton<SceneController>.getInstance().LoadScene("game2");
    }
    public void n3(){
        Singleton<SceneController>.getInstance().LoadScene("game3");
    }
    public void n4(){
        Singleton<SceneController>.getInstance().LoadScene("game4");
    }
    public void n5(){
        Singleton<SceneController>.getInstance().LoadScene("game5");
    }
    public void n6(){
        Singleton<SceneController>.getInstance().LoadScene("game6");
    }
    public void n8(){
        Singleton<SceneController>.getInstance().LoadScene("game8");
    }
    public void n9(){
        Singleton<SceneController>.getInstance().LoadScene("game9");
    }
    public void n10(){
        Singleton<SceneController>.getInstance().LoadScene("game10");
    }
}
