using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Wrapper around Google Play Games achievements. Each report only runs when the local user is
/// authenticated and otherwise does nothing.
/// </summary>
public class GameService : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Must run before Authenticate so that Social calls go to Play Games.
        PlayGamesPlatform.Activate();
    }

    //metodo para conectar no google play 
    public void ConectarGoogle()
    {

        // The callback arrives asynchronously after the sign-in flow.
        Social.localUser.Authenticate((bool success) =>
        {

            // The login achievement is reported only on a successful sign-in.
            if (success)
                {
                //se conectar o player pode comecar a desbloquear conquitas 
                logar();


                // Log only, the player sees no feedback.
                Debug.Log("Conectou");

            }
            else
            {

                // On failure nothing retries. Every later report is skipped while not
                // authenticated.
                Debug.Log("Falha ao conectar");
            }

        });



    }

    //metodo dos botes conquistas, mostra as conquistas no google play 
    public void AbrirConquistas()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //mostra a interface na tela com as conquistas 
            Social.ShowAchievementsUI();
        }
    }

    //desbloqueia a conquista de logar no game 
    public void logar()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_LOGAR", 100,
              (bool success) => {
                  // 100 means fully unlocked. Reporting an already unlocked achievement again is
                  // allowed.
                  if (success)
                  {
                    
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged and not retried, so a missed unlock is lost until
                      // the method is called again.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de o player morrer 
    public void morrer()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_MORRER", 100,
              (bool success) => {
                  // Same report pattern as logar.
                  if (success)
                  {
                   
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player matar um inimigo pela primeira vez 
    public void primeirakill()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_PRIMEIRAKILL", 100,
              (bool success) => {
                  // Same report pattern as logar.
                  if (success)
                  {
                  
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player comprou uma skin 
    public void compreumaskin()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_COMPREUMASKIN", 100,
              (bool success) => {
                  // Called on every purchase. Repeat reports are harmless.
                  if (success)
                  {
                    
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player comprou 10 skins  
    public void compre10skins()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_COMPRE10SKINS", 100,
              (bool success) => {
                  // Reached only when qtdskin equals exactly 10 in AlteraSkin.
                  if (success)
                  {
                 
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player conseguiu 1000 moedas 
    public void cosiga1000moedas()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_1000MOEDAS", 100,
              (bool success) => {
                  // Same report pattern as logar.
                  if (success)
                  {
              
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 1
    public void fase1()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE1", 100,
              (bool success) => {
                  // Called from ControladorLv1 for scene "game".
                  if (success)
                  {
                    
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 2
    public void fase2()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE2", 100,
              (bool success) => {
                  // Called from Base for scene "game2".
                  if (success)
                  {
               
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 3
    public void fase3()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE3", 100,
              (bool success) => {
                  // Called from Caminhao for "game3".
                  if (success)
                  {
                    
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 4
    public void fase4()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE4", 100,
              (bool success) => {
                  // Called from Base2 for "game4".
                  if (success)
                  {
                    
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 5
    public void fase5()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE5", 100,
              (bool success) => {
                  // Called from Caminhao2 for "game5".
                  if (success)
                  {
                 
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 6
    public void fase6()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE6", 100,
              (bool success) => {
                  // Called from ControladorLv1 for "game6".
                  if (success)
                  {
               
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 7
    public void fase7()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE7", 100,
              (bool success) => {
                  // Called from Caminhao for "game8".
                  if (success)
                  {
           
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 8
    public void fase8()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE8", 100,
              (bool success) => {
                  // Called from Base2 for "game9".
                  if (success)
                  {
        
                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }

    //desbloqueia a conquista de player completou a fase 9
    public void fase9()
    {
        //caso esteja conectado 
        if (Social.localUser.authenticated)
        {

            //passa qual o id da conquista que vai ser desbloqueada 
            Social.ReportProgress("ACHIEVEMENT_ID_FASE9", 100,
              (bool success) => {
                  // Called from Caminhao2 for "game10".
                  if (success)
                  {

                      // Success is only logged.
                      Debug.Log("Conquista Desbloqueada");

                  }
                  else
                  {
                      // Failure is only logged.
                      Debug.Log("Ocorreu um erro");
                  }
              });
        }
    }
}
