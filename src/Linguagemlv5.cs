/*
 * Sets the enemy-truck level's HUD, objective and end-screen labels once in Start according to the
 * stored "linguagem" preference. It also syncs the shared music source and its icon with the "som"
 * preference. Start only applies what is saved. ativasom changes the sound state and writes it
 * back, so the audio, the icon and the preference always change together. The music source is
 * found by the "musica" tag, so that object must exist in the scene before Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.AI;

public class Linguagemlv5  : MonoBehaviour
{
    public Text nivel;
    public Text infobase;
    public Text objetivo;
    public Text resultado;
    public Text novojogo;
    public Text menu;
    public Text proximo;
    public Text continuar;
    public Text menu2;
    public AudioSource som;
    public Texture somon;
    public Texture somof;
    public RawImage somimg;

    void Start(){
        // The tag lookup replaces any som reference set in the Inspector.
        som = GameObject.FindGameObjectWithTag("musica").GetComponent<AudioSource>();
        // Only "of" mutes. When the key is unset or holds "on", the on icon is shown and the
        // source is left as it was, not restarted.
        if (PlayerPrefs.GetString("som") == "of")
        {
            som.Stop();
            somimg.texture = somof;
        }
        else
        {
            somimg.texture = somon;
        }
        // Any language code other than "es" or "pt", including none saved, gets the English texts
        // below.
        if (PlayerPrefs.GetString("linguagem") == "es")
        {
            nivel.text = "Nivel";
            infobase.text = "Estado del Camión";
            objetivo.text = "Objetivo: \nDestruir el camión enemigo antes de llegar a la base";
            resultado.text = "Moriste";
            novojogo.text = "Nuevo juego";
            menu.text = "Menú";
            proximo.text = "Siguiente";
            continuar.text = "Continuar";
            menu2.text = "Menú";
        }else if(PlayerPrefs.GetString("linguagem") == "pt")
        {
            nivel.text = "Nivel";
            infobase.text = "Estado do Caminhao";
            objetivo.text = "Objetivo:\nDestrua o Caminhão Inimigo antes dele chegar na base";
            resultado.text = "Você Morreu";
            novojogo.text = "Novo Jogo";
            menu.text = "Menu";
            proximo.text = "Proximo";
            continuar.text = "Continuar";
            menu2.text = "Menu";
        }
        else
        {
            nivel.text = "Level";
            infobase.text = "State of the Truck";
            objetivo.text = "Objective: \nDestroy the Enemy Truck before it reaches the base";
            resultado.text = "You Died";
            novojogo.text = "New Game";
            menu.text = "Menu";
            proximo.text = "Next";
            continuar.text = "Continue";
            menu2.text = "Menu";
        }
    }

    void Update()
    {

    }
    public void ativasom()
    {
        // Acts on the stored value, not on isPlaying: after a toggle from "of", the next call
        // stops the music again, because "on" falls into the else branch.
        if (PlayerPrefs.GetString("som") == "of")
        {
            som.Play();
            somimg.texture = somon;
            PlayerPrefs.SetString("som","on");
        }
        else
        {
            som.Stop();
            somimg.texture = somof;
            PlayerPrefs.SetString("som", "of");
        }
    }
}
