using UnityEngine;

/// <summary>
/// Menu camera that keeps orbiting the target around the world Y axis.
/// </summary>
public class Cameramenu : MonoBehaviour {

    //variaveis do objeto alvo aonde a camera ira girar 
    public GameObject target;

    //velocidade que a camera vai girar 
    public float velocidaderotacao;

    // metodo utilizado para inicializar as variáveis. 
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        //gira a camera em torno do alvo 
        transform.RotateAround(target.transform.position, Vector3.up, velocidaderotacao * Time.deltaTime);


    }
}
