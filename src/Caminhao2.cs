using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Enemy-truck level. Destroying the truck wins 50, and letting it reach "destino" fails with 10.
/// </summary>
public class Caminhao2 : MonoBehaviour {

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
    void Start()
    {
        //inicia com 500 o tamanho da vida do caminhão 
        vida = 500;
        // Reset here so a reloaded scene does not start with a true flag from the inspector.
        chegou = false;
    }

    // metodo chamado a cada frame em tela.
    void Update()
    {
        //calcula a porcentagem da vida do caminhão
        auxvida = (vida * 100) / 500;
        // Example: vida 100 gives 0.2 on the bar.
        auxvida = auxvida / 100;
        //atualiza a barra de vida na tela
        barravida.size = auxvida;

        //move o caminhão para a frente caso ele nao bateu na base inimiga
        if (!chegou)
        {
            // Moves along negative X, opposite to Caminhao, velocidade a second.
            transform.Translate(-velocidade * Time.deltaTime, 0, 0);
        }
        //caso o caminhão tenha chegado ao destino o player perde a fase
        else if (chegou)
        {
            //para o caminhão
            velocidade = 0;
            //ativa a tela de perdedor da fase
            fim.SetActive(true);
            //escreve que o player falhou
            tfim.text = "Voce Falhou";
            // Arrival and destruction can both hold in one frame. The win block below then
            // overwrites this text.
            moedas.text = "10";
            //para o tempo
            Time.timeScale = 0;

        }
        //caso o caminhão tenha perdido toda a vida 
        if (vida <= 0)
        {
            //caso o caminhão tenha sido destruido, significa que o player conseiu, ativa a tela de vitoria de fim de fase
            fim.SetActive(true);
            //ativa botao para passar para próxima fase
            proximolv.SetActive(true);
            //escreve desejando a vitoria do player
            tfim.text = "Voce Conseguiu";
            //escreve quantas moedas o player ganhu por completar a fase
            moedas.text = "50";

            //pega o nome da fase ativa no momento
            Scene cena = SceneManager.GetActiveScene();
            //caso esteja na  fase 10
            if (cena.name == "game10")
            {
                //desbloqueia a conquista da fase 9 
                gp.fase9();
            }
            /// caso esteja na  fase 5
            if (cena.name == "game5")
            {
                //desbloqueia a conquista da fase 5
                gp.fase5();
            }
            //congela o  tempo
            Time.timeScale = 0;
        }
    }

    //metodo para caso o cariminhão encoste na ponta da base, ele chegou ao destino
    public void OnTriggerEnter(Collider collision)
    {
        // Same trigger requirements as Caminhao.
        if (collision.tag == "destino")
        {
            chegou = true;
        }

        //caso o caminhão colidiu com a bala, ele reduz a vida do caminhão
        if (collision.tag == "bala")
        {
            // Player bullets are tagged "bala". At 10 per hit, 50 hits destroy it.
            vida -= 10;
        }
    }
}
