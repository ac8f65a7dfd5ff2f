using UnityEngine;

/// <summary>
/// Menu animation that swaps the idle tank for a moving one every 10 seconds.
/// </summary>
public class ControladorMenu : MonoBehaviour
{
    //objetos para reiniciar a tela do menu 
    public GameObject  Tanks, ITanks;

    //contador de tempo 
    private float tempo;
    
    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {
        //soma o tempo 
        tempo = tempo + Time.deltaTime;

        //caso o tempo seja 10 segundos
        if (tempo >= 10)
        {
            //destroi o objeto que ta parado 
            Destroy(Tanks);

            //instancia um tanque na parte central e começa a andar 
            // Keeps the new instance so the next cycle destroys it.
            Tanks = Instantiate(ITanks, new Vector3(325, 202, 0), Quaternion.identity);
            //zera o tempo 
            tempo = 0;
        }
    }
}
