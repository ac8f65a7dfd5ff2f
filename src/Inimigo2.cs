/*
 * Runs the same enemy tank logic as the 25-unit variant, but with a 50-unit square and no timed
 * wander when the player is far. Outside the square the agent keeps whatever destination it last
 * had. Health, fire rate, the retreat at 30 and the death sequence follow the same rules, except
 * that no kill counter is updated.
 */
using UnityEngine;
using UnityEngine.AI;

public class Inimigo2 : MonoBehaviour
{ 
    public GameObject player;
    public GameObject Bala;
    public GameObject Explosao;
    public Transform pbala;
    public GameObject torreta;
    public float distanciaz;
    public float distanciax;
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

        // Height is ignored. Because the test is a square, a player 50 units off on both axes
        // (about 71 units away) is still engaged.
        distanciaz = transform.position.z - player.transform.position.z;
        distanciax = transform.position.x - player.transform.position.x;

        if(distanciax<=50 && distanciaz<=50 && distanciax>=-50 && distanciaz>=-50)
        {
            torreta.transform.LookAt(player.transform.position);

            // At most one shot per second; any time beyond 1 is discarded when taxa resets.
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
            // Starting at 100 and losing 20 per bullet, the tank chases through three hits and
            // retreats from the fourth, when health is 20.
            if(vida>30)
            {
                // Closes in until it is within 5 on both x and z, from either side of the player.
                if(distanciax>5 || distanciaz>5 || distanciax<-5 || distanciaz<-5)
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
                // Each retreat frame draws a fresh point within 10 units, snapped with area mask
                // 1. The destination therefore changes every frame while health stays at or below
                // 30.
                Vector3 pontoRandomico = Random.insideUnitSphere * 10;
                pontoRandomico += transform.position;
                NavMeshHit pontoProximo;
                NavMesh.SamplePosition(pontoRandomico,out pontoProximo,10,1);
                Vector3 posicaoFinal = pontoProximo.position;
                agent.SetDestination(posicaoFinal);
            }
        }

        if(vida<= 0)
        {
            Instantiate(Explosao,transform.position,transform.rotation);
            if(temsom)
            {
                // Played apart from the tank, so its removal does not cut the sound off.
                AudioSource.PlayClipAtPoint(explosao, transform.position);
            }
            // Requires a GameService on the same object. It runs before Destroy, which only
            // removes the tank at the end of the frame.
            GetComponent<GameService>().primeirakill();
            Destroy(gameObject);
        }
    }

    public void OnCollisionEnter (Collision collision)
    {
        if(collision.collider.tag == "bala"){
            vida= vida-20;
        }
    }
    
}
