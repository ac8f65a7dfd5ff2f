/*
 * Runs an enemy tank that picks one target per frame. The truck wins when it is inside a 10-unit
 * square; otherwise the player wins inside a 50-unit square; otherwise nothing is picked and the
 * agent keeps its last destination. Against the chosen target the tank aims its turret, shoots at
 * most once a second, and closes to within 5 units. At 30 health or less it instead jitters
 * between random nearby points. Bullet collisions take 20 health each, and Update destroys the
 * tank once health reaches zero.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Escort-level enemy: with the truck (caminhao) within 10 units it aims, shoots and drives at the
/// truck; otherwise, with the player within 50, it attacks the player.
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
        // Both timers run whichever branch is taken. The shot timer is shared by the truck and
        // player branches, so switching target does not reset it.
        taxa += Time.deltaTime;
        tempo += Time.deltaTime;

        distanciaz = transform.position.z - player.transform.position.z;
        distanciax = transform.position.x - player.transform.position.x;
        // Truck offsets are computed every frame, so caminhao must stay assigned and alive for
        // this line to run.
        distanciazcaminhao = transform.position.z - caminhao.transform.position.z;
        distanciaxcaminhao = transform.position.x - caminhao.transform.position.x;

        // The truck within 10 units comes first: then the tank turns on it instead of the player.
        if(distanciaxcaminhao<=10 && distanciazcaminhao<=10 && distanciaxcaminhao>=-10 && distanciazcaminhao>=-10)
        {
            torreta.transform.LookAt(caminhao.transform.position);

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
                // Mirrors the player approach: the tank drives to the truck until it is within 5
                // on both x and z, then holds still by targeting its own position. With the truck
                // 8 units off on x, it is inside the 10-unit square but outside 5, so the tank
                // keeps driving.
                if(distanciaxcaminhao>5 || distanciazcaminhao>5 || distanciaxcaminhao<-5 || distanciazcaminhao<-5)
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
                // Same retreat as against the player: each frame a new random point within 10
                // units is snapped onto the navmesh with area mask 1.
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
            torreta.transform.LookAt(player.transform.position);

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
            // Needs a GameService on this object. No kill label is touched here.
            GetComponent<GameService>().primeirakill();
            Destroy(gameObject);
        }
    }

    public void OnCollisionEnter (Collision collision)
    {
        if(collision.collider.tag == "bala"){
            // Five bullet hits take health from 100 to 0; the next Update then spawns the
            // explosion and destroys the tank.
            vida= vida-20;
        }
    }
}
