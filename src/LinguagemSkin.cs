/*
 * Sets the skin screen's back and buy labels from the saved "linguagem" preference, and stops the
 * music tagged "musica" when "som" is saved as "of".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.AI;

public class LinguagemSkin : MonoBehaviour
{
    public Text voltar;
    public Text comprar;
    public AudioSource som;

    void Start(){
        som = GameObject.FindGameObjectWithTag("musica").GetComponent<AudioSource>();
        if (PlayerPrefs.GetString("som") == "of")
        {
            som.Stop();
        }
        // Values other than "es" or "pt", an unset key included, fall through to English.
        if (PlayerPrefs.GetString("linguagem") == "es")
        {
            voltar.text = "Regreso";
            comprar.text = "50 Monedas";
        }else if(PlayerPrefs.GetString("linguagem") == "pt")
        {
            voltar.text = "Voltar";
            comprar.text = "50 Moedas";
        }
        else
        {
            voltar.text = "Back";
            comprar.text = "50 Coins";
        }
    }

    void Update()
    {

    }
}
