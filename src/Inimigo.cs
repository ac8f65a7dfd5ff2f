/*
 * Drives an enemy tank each frame from its offset to the player. Inside a 25-unit square around
 * the player it turns the turret on the player, fires on a one-second timer, and either closes in
 * or, once badly hurt, drifts to random nearby points. Outside that square it wanders to a new
 * random point on a timer. Bullet hits lower its health through OnCollisionEnter, and Update later
 * sees the zero and runs the death sequence.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class Inimigo : MonoBehaviour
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
    public float tempoparado;
    public float distanciamaxima;
    public Text eliminacoes;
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
        // taxa paces shots and tempo paces wandering. Both grow every frame, so tempo keeps
        // counting while the player is in range, and the first wander after the player leaves
        // range can happen at once.
        taxa += Time.deltaTime;
        tempo += Time.deltaTime;

        // Offsets are tank minus player and ignore height. The test below is a square, not a
        // circle, so a player 24 units off on both axes (about 34 units diagonally) still counts
        // as in range.
        distanciaz = transform.position.z - player.transform.position.z;
        distanciax = transform.position.x - player.transform.position.x;

        if(distanciax<=25 && distanciaz<=25 && distanciax>=-25 && distanciaz>=-25)
        {
            torreta.transform.LookAt(player.transform.position);

            // Resetting to 0 rather than subtracting 1 drops the overshoot, so at 60 frames per
            // second a shot comes roughly every 61 frames.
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
            // Each hit takes 20 from 100, so after three hits (40) the tank still chases, and
            // after the fourth (20) it retreats.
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
                // Picks a random point within 10 units of the tank and snaps it to the nearest
                // spot within 10 on the first navigation area (mask 1). A new point is picked
                // every frame while health stays at 30 or below.
                Vector3 pontoRandomico = Random.insideUnitSphere * 10;
                pontoRandomico += transform.position;
                NavMeshHit pontoProximo;
                NavMesh.SamplePosition(pontoRandomico,out pontoProximo,10,1);
                Vector3 posicaoFinal = pontoProximo.position;
                agent.SetDestination(posicaoFinal);
            }
            
            
        }else{
            // tempoparado and distanciamaxima come from the Inspector. With distanciamaxima 20,
            // the target lies within 20 units and is then snapped onto the navmesh within another
            // 20.
            if(tempo >= tempoparado)
            {
                Vector3 pontoRandomico = Random.insideUnitSphere * distanciamaxima;
                pontoRandomico += transform.position;
                NavMeshHit pontoProximo;
                NavMesh.SamplePosition(pontoRandomico,out pontoProximo,distanciamaxima,1);
                Vector3 posicaoFinal = pontoProximo.position;
                agent.SetDestination(posicaoFinal);
                tempo = 0;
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
            // The kill label must hold a whole number, because int.Parse throws on anything else.
            // A label reading "3" becomes "4".
            int eliminado = int.Parse(eliminacoes.text);
            eliminado+=1;
            eliminacoes.text = "" + eliminado;
            // A GameService must sit on this same object, since GetComponent looks nowhere else.
            // The call runs before Destroy, which takes effect at the end of the frame.
            GetComponent<GameService>().primeirakill();
            Destroy(gameObject);
        }
    }

    public void OnCollisionEnter (Collision collision)
    {
        // Only colliders tagged "bala" count. Five hits take health from 100 to 0.
        if(collision.collider.tag == "bala"){
            vida= vida-20;
        }
    }

   
}
