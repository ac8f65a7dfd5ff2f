/*
 * Sets the elimination level's HUD, result and reward labels once in Start, from the "linguagem"
 * preference. It also matches the music and its icon to the "som" preference, and ativasom toggles
 * the sound later.
 */
using UnityEngine;
using UnityEngine.UI;
public class linguagemlv1 : MonoBehaviour
{
    public Text nivel;
    public Text eliminacoes;
    public Text objetivo;
    public Text resultado;
    public Text novojogo;
    public Text menu;
    public Text proximo;
    public Text continuar;
    public Text menu2;
    public Text recompensa;
    public Text moedas;
    public AudioSource som;
    public Texture somon;
    public Texture somof;
    public RawImage somimg;

    // Start is called before the first frame update
    void Start()
    {
        // Requires a scene object tagged "musica" with an AudioSource, or Start stops at this
        // line.
        som = GameObject.FindGameObjectWithTag("musica").GetComponent<AudioSource>();
        // "of" stops the music and shows the off icon; anything else shows the on icon and leaves
        // playback alone.
        if(PlayerPrefs.GetString("som") == "of")
        {
            som.Stop();
            somimg.texture = somof;
        }else{
            somimg.texture = somon;
        }

        // Checked only in Start. "es" and "pt" pick those texts, and every other value, including
        // none, gives English.
        if(PlayerPrefs.GetString("linguagem") == "es"){
            nivel.text = "Nivel";
            eliminacoes.text = "Eliminaciones";
            objetivo.text = "Objetivo:\nEliminar todos";
            resultado.text = "Moriste";
            novojogo.text = "Nuevo juego";
            menu.text = "Menú";
            proximo.text = "Siguiente";
            continuar.text = "Continuar";
            menu2.text = "Menú";
            recompensa.text = "Recompensa";
            moedas.text = "Moedas";
        }

        else if(PlayerPrefs.GetString("linguagem") == "pt"){
            nivel.text = "Nivel";
            eliminacoes.text = "Eliminações";
            objetivo.text = "Objetivo:\nEliminar todos";
            resultado.text = "Você Morreu";
            novojogo.text = "Novo Jogo";
            menu.text = "Menu";
            proximo.text = "Proximo";
            continuar.text = "Continuar";
            menu2.text = "Menu";
            recompensa.text = "Recompensa";
            moedas.text = "Moedas";
        }else{
            nivel.text = "Level";
            eliminacoes.text = "Eliminations";
            objetivo.text = "Objective:\nEliminate all";
            resultado.text = "You Died";
            novojogo.text = "New Game";
            menu.text = "Menu";
            proximo.text = "Next";
            continuar.text = "Continue";
            menu2.text = "Menu";
            recompensa.text = "Recompensa";
            moedas.text = "Moedas";
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ativasom()
    {
        // Flips between "on" and "of" and stores the result; an unset key counts as on and is
        // switched off. Enemy scripts read this key only in their own Start, so tanks already
        // spawned keep their earlier sound setting.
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
