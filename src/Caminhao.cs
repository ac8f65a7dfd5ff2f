using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Escort level. The truck drives forward and wins 50 by reaching "destino", or fails with 10 when
/// its 500 HP run out.
/// </summary>
public class Caminhao : MonoBehaviour {

    //vida do caminhão
    public float vida;

    //porcentagem da vida do caminhão
    public float auxvida;

    //barra de vida que demonstra o tamanho da vida
    public Scrollbar barravida;

    //velocidade do caminhão 
    public float velocidade;

    //variável para saber se o caminhão saiu da tela
    public bool chegou;

    //variavel que mostra quando a fase acaba, mostrando a recompensa
    public GameObject fim;

    //variável que aparece no fim da fase para passar para proxima fase
    public GameObject proximolv;

    //texto da recompensa de moedas que o player ganhou 
    public Text tfim;

    //texto que mostra quantas moedas o player esta levando da fase 
    public Text moedas;

    //pegando o script do gameservice para tocar os sinais do google play
    public GameService gp;

    // metodo utilizado para inicializar as variáveis. 
    void Start () {
        //inicia com 500 o tamanho da vida do caminhão 
        vida = 500;
        // Stays true once set, so the win branch runs again every frame afterward.
        chegou = false;
    }
	
	// metodo chamado a cada frame em tela.
	void Update () {
        //calcula a porcentagem da vida do caminhão
        auxvida = (vida * 100) / 500;
        // Example: vida 250 gives 250*100/500 = 50, then 0.5.
        auxvida = auxvida / 100;
        //atualiza a barra de vida na tela
        barravida.size = auxvida;

        //move o caminhão para a frente caso ele nao bateu na base inimiga
        if (!chegou)
        {
            // velocidade is per second: scaled by deltaTime, so frame rate does not change it and
            // frozen time stops it.
            transform.Translate(velocidade * Time.deltaTime, 0, 0);
        }
        //caso o caminhão tenha saido da tela ele para de andar e ganha recompensa
        else if (chegou)
        {
            //caso o caminhão tenha saido da tela, significa que o player conseiu, ativa a tela de vitoria de fim de fase
            fim.SetActive(true);
            //ativa botao para passar para próxima fase
            proximolv.SetActive(true);
            //escreve desejando a vitoria do player
            tfim.text = "Voce Conseguiu";
            //escreve quantas moedas o player ganhu por completar a fase
            moedas.text = "50";

            //pega o nome da fase ativa no momento
            Scene cena = SceneManager.GetActiveScene();
            //caso esteja na  fase 8
            if (cena.name == "game8")
            {
                //desbloqueia a conquista da fase 7 
                gp.fase7();
            }
            /// caso esteja na  fase 3
            if (cena.name == "game3")
            {
                //desbloqueia a conquista da fase 3
                gp.fase3();
            }
            //congela o  tempo
            Time.timeScale = 0;
        }
        //caso o caminhão tenha perdido toda a vida 
        if (vida <= 0)
        {
            //para o caminhão
            velocidade = 0;
            //ativa a tela de perdedor da fase
            fim.SetActive(true);
            //escreve que o player falhou
            tfim.text = "Voce Falhou";
            // Here the reward text goes in moedas and the result in tfim, unlike Base.
            moedas.text = "10";
            // Hides the next-level button that the arrival may have shown.
            proximolv.SetActive(false);
            //para o tempo
            Time.timeScale = 0;

        }
    }

    //metodo para caso o cariminhão encoste na ponta da base inimiga, ele saiu da tela e completou a fase
    public void OnTriggerEnter(Collider collision)
    {
        // A trigger callback: "destino" and enemy bullets must have trigger colliders for this to
        // run.
        if (collision.tag == "destino")
        {
            // Only sets the flag. The level end happens in Update.
            chegou = true;
        }

        //caso o caminhão colidiu com a bala, ele reduz a vida do caminhão
        if (collision.tag == "balainimigo")
        {
            // At 10 per hit, 50 hits take the truck from 500 down to 0.
            vida -= 10;
        }
    }
}
