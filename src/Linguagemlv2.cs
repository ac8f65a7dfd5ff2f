/*
 * Sets the base-attack level's HUD and result labels once in Start, from the "linguagem"
 * preference. It also syncs the music and its icon with the "som" preference, and ativasom toggles
 * the sound afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
public class Linguagemlv2 : MonoBehaviour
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

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object in the scene tagged "musica" that carries an AudioSource.
        som = GameObject.FindGameObjectWithTag("musica").GetComponent<AudioSource>();
        // Only "of" stops the music; any other value, unset included, just shows the on icon and
        // leaves playback alone.
        if(PlayerPrefs.GetString("som") == "of")
        {
            som.Stop();
            somimg.texture = somof;
        }else{
            somimg.texture = somon;
        }

        // Language is read only here, so a change takes effect the next time this component
        // starts. Anything but "es" or "pt" gives English.
        if(PlayerPrefs.GetString("linguagem") == "es"){
            nivel.text = "Nivel";
            infobase.text = "Estado de la base";
            objetivo.text = "Objetivo:\nDestruir la base enemiga";
            resultado.text = "Moriste";
            novojogo.text = "Nuevo juego";
            menu.text = "Menú";
            proximo.text = "Siguiente";
            continuar.text = "Continuar";
            menu2.text = "Menú";
        }

        else if(PlayerPrefs.GetString("linguagem") == "pt"){
            nivel.text = "Nivel";
            infobase.text = "Estado da Base";
            objetivo.text = "Objetivo:\nDestruir a base inimiga";
            resultado.text = "Você Morreu";
            novojogo.text = "Novo Jogo";
            menu.text = "Menu";
            proximo.text = "Proximo";
            continuar.text = "Continuar";
            menu2.text = "Menu";
        }else{
            nivel.text = "Level";
            infobase.text = "Base state";
            objetivo.text = "Goal:\nDestroy the base Enemy";
            resultado.text = "You Died";
            novojogo.text = "New Game";
            menu.text = "Menu";
            proximo.text = "Next";
            continuar.text = "Continue";
            menu2.text = "Menu";
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ativasom()
    {
        // With "som" unset this takes the else branch and turns sound off. Each call stores the
        // new state, which other scenes read from the same key.
        if(PlayerPrefs.GetString("som") == "of")
        {
            som.Play();
            somimg.texture = somon;
            PlayerPrefs.SetString("som","on");
        }
        else
        {
            som.Stop();
            somimg.texture = somof;
            PlayerPrefs.SetString("som","of");
        }
    }
}
