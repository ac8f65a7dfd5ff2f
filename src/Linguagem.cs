/*
 * Fills the main-menu labels in Spanish, Portuguese or English from the "linguagem" preference,
 * and controls the music found by the "musica" tag through the "som" preference. Language buttons
 * store a code and call atualizar, which also syncs the sound icon; ativasom flips sound on and
 * off.
 */
using UnityEngine;
using UnityEngine.UI;

public class Linguagem : MonoBehaviour
{
    public Text iniciar;
    public Text controles;
    public Text sair;
    public Text voltar;
    public Text niveis;
    public Text voltar2;
    public Text movimento;
    public Text mirar2;
    public Text skin;
    public AudioSource som;
    public Texture somon;
    public Texture somof;
    public RawImage somimg;

    // Start is called before the first frame update
    void Start()
    {
        // An object tagged "musica" with an AudioSource must exist, or this line throws before
        // atualizar runs.
        som = GameObject.FindGameObjectWithTag("musica").GetComponent<AudioSource>();
        atualizar();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ativasom()
    {
        // An unset "som" falls to the else branch, so the first press turns sound off and stores
        // "of". The enemy scripts play effects only when the value is exactly "on".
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

    /// <summary>
    /// Each language button saves its code and repaints the labels at once. PlayerPrefs keeps the
    /// value for later scenes, which read the same key.
    /// </summary>
    public void en()
    {
        PlayerPrefs.SetString("linguagem","en");
        atualizar();
    }

    public void es()
    {
        PlayerPrefs.SetString("linguagem","es");
        atualizar();
    }

    public void pt()
    {
        PlayerPrefs.SetString("linguagem","pt");
        atualizar();
    }

    public void atualizar()
    {
        // Only "of" stops the music. "on" or an unset key shows the on icon without calling Play,
        // leaving playback as it was.
        if(PlayerPrefs.GetString("som") == "of")
        {
            som.Stop();
            somimg.texture = somof;
        }else{
            somimg.texture = somon;
        }

        // Any value other than "es" or "pt", including an unset key, gives English.
        if(PlayerPrefs.GetString("linguagem") == "es"){
            iniciar.text = "Comienzo";
            controles.text = "Controles";
            sair.text = "Dejar";
            voltar.text = "Regreso";
            niveis.text = "Niveis";
            voltar2.text = "Regreso";
            movimento.text = "Movimiento";
            mirar2.text = "En cualquier momento puede hacer clic\nla pantalla para disparar y apuntar con la torreta";
            skin.text = "Personalizar";
        }
        else if(PlayerPrefs.GetString("linguagem") == "pt"){
            iniciar.text = "Iniciar";
            controles.text = "Controles";
            sair.text = "Sair";
            voltar.text = "Voltar";
            niveis.text = "Niveis";
            voltar2.text = "Voltar";
            movimento.text = "Movimento";
            mirar2.text = "A qualquer momento você pode clicar\nna tela para atirar e mirar com a torreta";
            skin.text = "Personalizar";
        }else{
            iniciar.text = "Start";
            controles.text = "Controls";
            sair.text = "Exit";
            voltar.text = "Back";
            niveis.text = "Levels";
            voltar2.text = "Back";
            movimento.text = "Movement";
            mirar2.text = "At any time you can click\nthe screen to shoot and aim with the turret";
            skin.text = "Customize";
        }
    }
}
