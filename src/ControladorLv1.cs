using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Tutorial-style level controller. It wins when the progress text reads exactly "5".
/// </summary>
public class ControladorLv1 : MonoBehaviour
{
    //caixas de dialogo para guiar o player na fase 1
    public GameObject fala;

    //aparece a tela de fim de fase
    public GameObject fim;

    //aparece na tela para passar para proxima fase
    public GameObject proximafase;

    //numero de peças da base que o player destruiu
    public Text progresso;

    //texto para o resultado de fase
    public Text tfim;

    //texto da quantidade de moedas que o player recebe
    public Text recompensa;

    //pegando o script do gameservice para tocar os sinais do google play
    public GameService gp;

    // metodo que é utilizado para inicializar as variáveis. 
    void Start()
	{
	
	}

    // metodo que é chamado a cada frame 
    void Update()
	{
        //caso todas as peças da base foram destruidas
        if (progresso.text == "5")
        {
            //ativa a tela de fim de fase
            fim.SetActive(true);
            //quantidade de moedas de recompensa
            recompensa.text = "50";

            //verifica qual a fase atual
            Scene cena = SceneManager.GetActiveScene();
            //caso a fase atual seja a 6
            if (cena.name == "game6")
            {
                //desbloqueai a conquista do google play 
                gp.fase6();
            }
            //caso a fase atual seja a 1
            else if (cena.name == "game")
            {
                //desbloqueai a conquista do google play 
                gp.fase1();
            }

            //verifica qual a linguagem esta salvo no player pref
            if (PlayerPrefs.GetString("linguagem") == "es")
            {
                // Language fallback is the same as the shop: anything other than "es" or "pt" gets
                // English.
                tfim.text = "Felicitaciones";
            }
            else if (PlayerPrefs.GetString("linguagem") == "pt")
            {
                tfim.text = "Parabéns";
            }
            else
            {
                tfim.text = "Congratulations";
            }
            //ativa botao para passar para a proxima fase
            proximafase.SetActive(true);
            //congela o tempo 
            Time.timeScale = 0;

        }
    }
}
