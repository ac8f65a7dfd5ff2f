/*
 * Makes a menu tank roam: every few seconds it sends its NavMeshAgent to a random navmesh point
 * within distanciamaxima.
 */
using UnityEngine;
using UnityEngine.AI;

public class InimigoMenu : MonoBehaviour
{
    public NavMeshAgent agent;
    public float tempo;
    public float tempoparado;
    public float distanciamaxima;

    // Start is called before the first frame update
    void Start()
    {
        // The integer overload of Random.Range excludes its upper bound, so the pause is 3 or 4
        // seconds. Starting tempo at 10 makes the first move happen on the first frame.
        tempoparado = Random.Range(3,5);
        tempo = 10;
    }

    // Update is called once per frame
    void Update()
    {
        tempo += Time.deltaTime;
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
}
