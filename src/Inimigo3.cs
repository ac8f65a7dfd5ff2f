using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Escort-level enemy: the player's distance decides the target. Within 10 units it aims and drives
/// at the truck (caminhao); within 50 it attacks the player.
/// </summary>
public class Inimigo3 : MonoBehaviour
{
    public GameObject player;
    public GameObject caminhao;
    public GameObject Bala;
    public GameObject Explosao;
    public Transform pbala;
    public GameObject torreta;
    public float distanciaz;
    public float distanciax;
    public float distanciazcaminhao;
    public float distanciaxcaminhao;
    public float taxa;
    public NavMeshAgent agent;
    public float vida;
    public float tempo;
    public AudioClip tiro;
    public AudioClip explosao;
    public AudioSource som;
    public bool temsom;

    // Start is called before the first frame update
    void Start()
    {
        taxa = 0;
        vida = 100;
        if (PlayerPrefs.GetString("som") == "on") 
        {
            temsom = true;
        }else{
            temsom = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        taxa += Time.deltaTime;
        tempo += Time.deltaTime;

        distanciaz = transform.position.z - player.transform.position.z;
        distanciax = transform.position.x - player.transform.position.x;
        // These truck offsets are calculated but never used in a branch; range checks and stop
        // distances always use the player offsets.
        distanciazcaminhao = transform.position.z - caminhao.transform.position.z;
        distanciaxcaminhao = transform.position.x - caminhao.transform.position.x;

        // This 10-unit test must come first, because the 50-unit range contains it; swapping the
        // order would mean the truck is never targeted.
        if(distanciax<=10 && distanciaz<=10 && distanciax>=-10 && distanciaz>=-10)
        {
            torreta.gameObject.transform.LookAt(caminhao.transform.position);

            if(taxa >= 1)
            {
                Instantiate(Bala,pbala.position,pbala.rotation);
                if(temsom)
                {
                    som.clip = tiro;
                    som.Play();
                }
                taxa = 0;
            }
            if(vida>30)
            {
                // Chasing the truck still stops based on player offsets: with the player 3 units
                // away the tank holds position wherever the truck is.
                if(distanciax>5 || distanciaz>5)
                {
                    agent.SetDestination(caminhao.transform.position);
                }
                else
                {
                    agent.SetDestination(transform.position);
                }
            }
            else
            {
                Vector3 pontoRandomico = Random.insideUnitSphere * 10;
                pontoRandomico += transform.position;
                NavMeshHit pontoProximo;
                NavMesh.SamplePosition(pontoRandomico,out pontoProximo,10,1);
                Vector3 posicaoFinal = pontoProximo.position;
                agent.SetDestination(posicaoFinal);
            }
        }
        else if(distanciax<=50 && distanciaz<=50 && distanciax>=-50 && distanciaz>=-50)
        {
            torreta.gameObject.transform.LookAt(player.transform.position);

            if(taxa >= 1)
            {
                Instantiate(Bala,pbala.position,pbala.rotation);
                if(temsom)
                {
                    som.clip = tiro;
                    som.Play();
                }
                taxa = 0;
            }
            if(vida>30)
            {
                if(distanciax>5 || distanciaz>5)
                {
                    agent.SetDestination(player.transform.position);
                }
                else
                {
                    agent.SetDestination(transform.position);
                }
            }
            else
            {
                Vector3 pontoRandomico = Random.insideUnitSphere * 10;
                pontoRandomico += transform.position;
                NavMeshHit pontoProximo;
                NavMesh.SamplePosition(pontoRandomico,out pontoProximo,10,1);
                Vector3 posicaoFinal = pontoProximo.position;
                agent.SetDestination(posicaoFinal);
            }
        }

        // Death removes the tank without changing any kill counter text.
        if(vida<= 0)
        {
            Instantiate(Explosao,transform.position,transform.rotation);
            if(temsom)
            {
                som.clip = explosao;
                som.Play(); 
            }
            GetComponent<GameService>().primeirakill();
            Destroy(transform.gameObject);
        }
    }

    public void OnCollisionEnter (Collision collision)
    {
        if(collision.collider.tag == "bala"){
            // Five hits of 20 from a "bala" object take full health to zero.
            vida= vida-20;
        }
    }
}
