using UnityEngine;


/// <summary>
/// Projectile that flies straight ahead and removes itself after 10 seconds or on hitting a tagged
/// object.
/// </summary>
public class bala : MonoBehaviour
{

    /// <summary>
    /// Seconds since this bullet spawned.
    /// </summary>
    private float tempo;
  

    // metodo para inicializar as variáveis. 
    void Start()
    {

        //inicia o contador de tempo
        tempo = 0;

    }

    // metodo que e chamado a cada frame 
    void Update()
    {
        //contador de tempo 
        tempo += Time.deltaTime;

       

        // This time limit bounds how long a bullet that never hits a tagged collider can live.
        if (tempo > 10)
        {
          
            // Destroy takes effect at the end of the frame, so the Translate below still runs this
            // frame.
            Destroy(gameObject);
        }
        //movendo para a frente
        transform.Translate(0, 0, 1);

    }


    //metodo para destruir o objeto, caso ele colida com algo.
    public void OnCollisionEnter(Collision collision)
    {
        //verifica se a colisao e com algum desses objetos 
        if (collision.gameObject.tag == "map" || collision.gameObject.tag == "Inimigo" || collision.gameObject.tag == "Player" || collision.gameObject.tag == "bala" || collision.gameObject.tag == "balainimigo")
        {
      
            // Tags that are not in this list let the bullet pass without being removed.
            Destroy(gameObject);
        }



    }

}
