using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Enemy base in a destroy-the-base level. It has 1000 hit points, and destroying it is a win
/// paying 50.
/// </summary>
public class Base : MonoBehaviour
{
    // pontos da vida da base 
    public float vida;

    //barra de vida que sera apresentada na tela
    public Scrollbar barravida;

    //porcentagem da vida da base, sera usada para atualizar a vida da base,
    private float auxvida;

    //efeito sonoro que toca qunado e destruido
    public GameObject explosao;

    //objeto da tela de fim de fase
    public GameObject fim;

    //texto que vai aparecer falando o resultado da fase 
    public Text tfim;

    //text da quantidade de moedas que ganhou na fase 
    public Text recompensa;

    //texto que aparece no fim de fase para passar para proxima fase
    public GameObject proximafase;

    //pegando o script do gameservice para tocar os sinais do google play
    public GameService gp;

    // metodo utilizado para inicializar as variáveis. 
    void Start()
    {
        //inicia com 1000 pontos
        vida = 1000;
    }

    
    // metodo que e chamado a cada frame em tela.
    void Update()
    {

        //converteu a vida para porcentagem
        auxvida = (vida * 100) / 1000;
        // Example: vida 600 gives 600*100/1000 = 60, then 0.6 for the scrollbar. This is the same
        // as vida/1000.
        auxvida = auxvida / 100;
        //atualiza a barra de vida na tela
        barravida.size = auxvida;


        //perdeu a fase quando a vida chegar a 0
        if (auxvida <= 0)
        {
            //congela a tela recompensa do player 
            Time.timeScale = 0;
            //ativa tela de fim da fase
            fim.SetActive(true);
            //texto da tela de fim da fase
            tfim.text = "Parabéns";
            //texto da recompensa da tela de fim de fase
            recompensa.text = "50";

            //verifica qual fase acabou 
            Scene cena = SceneManager.GetActiveScene();
            //caso o player tenha acabado algumas fase 
            if (cena.name == "game2")
            {
                //desbloqueia a conquista no google play 
                gp.fase2();
            }

            //ativa o botao para passar para a proxima fase
            proximafase.SetActive(true);

        }


    }


    // metodo que e chamado quando uma colisão acontece
    public void OnCollisionEnter(Collision collision)
    {
        // caso a colisão seja com a bala do inimigo
        if (collision.collider.tag == "bala")
        {
            //reduz a vida da base
            vida -= 20;
            //instancia o objeto que o objeto de explosao 
            Instantiate(explosao, collision.gameObject.transform.position, collision.gameObject.transform.rotation);

        }

    }

}
