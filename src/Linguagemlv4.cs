/*
 * Sets a timed base-defence level's HUD, objective, timer and end-screen labels once in Start from
 * the "linguagem" preference. It also keeps the shared music source and its icon matched to the
 * "som" preference. Start applies both saved preferences. ativasom is the toggle that changes the
 * audio, the icon and the stored value together, so later scenes see the new setting. The music is
 * located through the "musica" tag rather than an Inspector reference, so a tagged object must be
 * present when Start runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.AI;

public class Linguagemlv4  : MonoBehaviour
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
    public Text tempo;
    public AudioSource som;
    public Texture somon;
    public Texture somof;
    public RawImage somimg;

    void Start(){
        // This overwrites any AudioSource assigned to som in the Inspector.
        som = GameObject.FindGameObjectWithTag("musica").GetComponent<AudioSource>();
        if (PlayerPrefs.GetString("som") == "of")
        {
            som.Stop();
            somimg.texture = somof;
        }
        else
        {
            somimg.texture = somon;
        }
        // Unlike the lv3 version, this also sets the tempo label, so the tempo field must be
        // assigned or this branch cannot complete.
        if (PlayerPrefs.GetString("linguagem") == "es")
        {
            nivel.text = "Nivel";
            infobase.text = "Estado de la base";
            objetivo.text = "Objetivo:\nProteger la base durante 1 minuto";
            resultado.text = "Moriste";
            novojogo.text = "Nuevo juego";
            menu.text = "Menú";
            proximo.text = "Siguiente";
            continuar.text = "Continuar";
            menu2.text = "Menú";
            tempo.text = "Tempo";
        }else if(PlayerPrefs.GetString("linguagem") == "pt")
        {
            nivel.text = "Nivel";
            infobase.text = "Estado da Base";
            objetivo.text = "Objetivo:\nProteja a base por 1 minuto";
            resultado.text = "Você Morreu";
            novojogo.text = "Novo Jogo";
            menu.text = "Menu";
            proximo.text = "Proximo";
            continuar.text = "Continuar";
            menu2.text = "Menu";
            tempo.text = "Tempo";
        }
        else
        {
            nivel.text = "Level";
            infobase.text = "Base State";
            objetivo.text = "Objective:\nProtect the base for 1 minute";
            resultado.text = "You Died";
            novojogo.text = "New Game";
            menu.text = "Menu";
            proximo.text = "Next";
            continuar.text = "Continue";
            menu2.text = "Menu";
            tempo.text = "Time";
        }
    }

    void Update()
    {

    }
    public void ativasom()
    {
        // Reads the saved preference instead of checking the source: "of" plays the music, shows
        // somon and stores "on", and any other value, an unset key included, stops it, shows somof
        // and stores "of".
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
