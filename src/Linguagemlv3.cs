/*
 * Sets a level's HUD, objective and end-screen labels once in Start from the "linguagem"
 * preference, and keeps the shared music source and its on/off icon matched to the "som"
 * preference. Start reads both preferences. ativasom flips "som" between "of" and "on" and updates
 * the audio and icon to match, so the choice carries over to other scenes that read the same key.
 * The music source is found by its "musica" tag, so an object with that tag must exist when Start
 * runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.AI;

public class Linguagemlv3  : MonoBehaviour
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
        // Whatever was assigned to som in the Inspector is replaced by this lookup.
        som = GameObject.FindGameObjectWithTag("musica").GetComponent<AudioSource>();
        // Only the exact value "of" counts as off. Otherwise Start shows the on icon but does not
        // call Play, so the source keeps whatever state it already had.
        if (PlayerPrefs.GetString("som") == "of")
        {
            som.Stop();
            somimg.texture = somof;
        }
        else
        {
            somimg.texture = somon;
        }
        if (PlayerPrefs.GetString("linguagem") == "es")
        {
            nivel.text = "Nivel";
            infobase.text = "Estado del Camión";
            objetivo.text = "Objetivo:\nEscolte el camión";
            resultado.text = "Moriste";
            novojogo.text = "Nuevo juego";
            menu.text = "Menú";
            proximo.text = "Siguiente";
            continuar.text = "Continuar";
            menu2.text = "Menú";
        }else if(PlayerPrefs.GetString("linguagem") == "pt")
        {
            nivel.text = "Nivel";
            infobase.text = "Estado do caminhão";
            objetivo.text = "Objetivo:\nEscolte o caminhão";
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
            infobase.text = "Truck State";
            objetivo.text = "Objective: \nEscort the truck";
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
        // The decision comes from the stored preference, not from whether the source is playing:
        // "of" starts the music and saves "on", while any other value, unset included, stops it
        // and saves "of".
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
