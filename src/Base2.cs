using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Base defend level. Lasting 60 seconds wins with 50, and losing the base fails with 10.
/// </summary>
public class Base2 : MonoBehaviour {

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

    //texto que mostra o tempo atual da fase 
    public Text textotempo;

    //texto que aparece no fim de fase para passar para proxima fase
    public GameObject proximafase;

    //tempo para saber se a fase acabou 
    public float tempo;

    //pegando o script do gameservice para tocar os sinais do google play
    public GameService gp;

    // metodo utilizado para inicializar as variáveis. 
    void Start () {
    //inicia com 1000 pontos
    vida = 1000;
    }
	
	// metodo que e chamado a cada frame em tela.
	void Update () {


        // tempo accumulates game time, so it stops once timeScale is 0.
        tempo += Time.deltaTime;
        //converte o tempo e atualiza na tela
        textotempo.text = "" + (60-tempo);


        // Both end checks run in the same frame. If the timer ends as the base dies, the failure
        // written later wins and hides the next-level button again.
        if (tempo >= 60)
        {
            //congela a tela recompensa do player 
            Time.timeScale = 0;
            //ativa tela de fim da fase
            fim.SetActive(true);
            //texto da tela de fim da fase
            tfim.text = "Parabens";
            //texto da recompensa da tela de fim de fase
            recompensa.text = "50";
            //verifica qual fase acabou 
            Scene cena = SceneManager.GetActiveScene();
            //caso o player tenha acabado algumas fase 
            if (cena.name == "game9")
            {
                //desbloqueia a conquista no google play 
                gp.fase8();
            }
            // "game9" reports fase8, not fase9, and "game4" reports fase4. Keep that mapping in
            // mind when adding levels.
            if (cena.name == "game4")
            {
                //desbloqueia a conquista no google play 
                gp.fase4();
            }

            //ativa o botao para passar para a proxima fase
            proximafase.SetActive(true);
        }

        //converteu a vida para porcentagem
        auxvida = (vida * 100) / 1000;
        // Example: vida 500 gives 0.5. Each hit of 20 costs 0.02 of the bar.
        auxvida = auxvida / 100;
        //atualiza a barra de vida na tela
        barravida.size = auxvida;
        // caso a base tenha sido destruida
        if (auxvida <= 0)
        {

            //congela a tela recompensa do player 
            Time.timeScale = 0;
            //ativa tela de fim da fase
            fim.SetActive(true);
            //texto da tela de fim da fase
            tfim.text = "Você Falhou";
            //texto da recompensa da tela de fim de fase
            recompensa.text = "10";
            proximafase.SetActive(false);
        }
    }


    // metodo que e chamado quando uma colisão acontece
    public void OnCollisionEnter(Collision collision)
    {
        // caso a colisão seja com a bala do inimigo
        if (collision.collider.tag == "balainimigo")
        {
            //reduz a vida da base
            vida -= 20;
            //instancia o objeto que o objeto de explosao 
            Instantiate(explosao, collision.gameObject.transform.position, collision.gameObject.transform.rotation);

        }

    }
}
