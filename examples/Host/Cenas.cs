using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Unity's part that the scene files hold: builds each scene's objects in code as they would place
/// them, and sets the scripts' public fields as the inspector would. Also delivers the player's
/// clicks and the touches between objects.
/// </summary>
public static class Cenas
{
    /// <summary>One frame at 60 frames a second.</summary>
    public const float Quadro = 1f / 60;

    /// <summary>That many seconds of frames, 60 a second.</summary>
    public static void Esperar(float segundos)
    {
        for (int i = (int)(segundos * 60); i > 0; i--)
        {
            Engine.Frame(Quadro);
        }
    }

    /// <summary>Builds each scene as it loads.</summary>
    public static void Registrar()
    {
        SceneManager.sceneLoaded -= Montar;
        SceneManager.sceneLoaded += Montar;
    }

    /// <summary>
    /// A button click: the message goes to the first active object of the scene that has the method
    /// (a button has one target; the enemies' own GameService is none), then one frame runs.
    /// </summary>
    public static bool Clicar(string metodo, string arg = null)
    {
        bool recebeu = Array.Exists(SceneManager.GetActiveScene().GetRootGameObjects(), o => o.activeSelf && o.SendMessage(metodo, arg));
        Engine.Frame(Quadro);
        return recebeu;
    }

    /// <summary>
    /// vezes times an object tagged tag touches the active object named nome (OnCollisionEnter and
    /// OnTriggerEnter), and a frame runs after each; false when there is no such object.
    /// </summary>
    public static bool Atingir(string nome, string tag, int vezes = 1)
    {
        for (int i = 0; i < vezes; i++)
        {
            GameObject alvo = Array.Find(SceneManager.GetActiveScene().GetRootGameObjects(), o => o.activeSelf && o.name == nome);
            if (alvo == null)
            {
                return false;
            }
            GameObject toque = new GameObject(tag) { tag = tag };
            Collider colisor = toque.AddComponent<Collider>();
            alvo.SendMessage("OnCollisionEnter", new Collision { collider = colisor });
            alvo.SendMessage("OnTriggerEnter", colisor);
            Object.Destroy(toque);
            Engine.Frame(Quadro);
        }
        return true;
    }

    static void Montar(Scene cena)
    {
        if (cena.name == "inicio")
        {
            Script<inicio>(new GameObject("inicio"));
            return;
        }
        GameObject musica = new GameObject("musica") { tag = "musica" };
        musica.AddComponent<AudioSource>().Play();
        GameService gp = Script<GameService>(new GameObject("GameService"));
        Script<GuiController>(new GameObject("GuiController"));
        if (cena.name == "menu")
        {
            Menu();
        }
        else if (cena.name == "skins")
        {
            Script<AlteraSkin>(new GameObject("AlteraSkin"), ("gp", gp));
            Script<LinguagemSkin>(new GameObject("LinguagemSkin"));
        }
        else if (cena.name.StartsWith("game"))
        {
            Nivel(cena.name, gp);
        }
    }

    static void Menu()
    {
        Script<menu>(new GameObject("menu"), ("Menus", new GameObject("Menus")), ("niveis", Inativo("niveis")), ("Info", Inativo("Info")));
        Script<Linguagem>(new GameObject("Linguagem"));
        GameObject camera = new GameObject("camera");
        camera.transform.position = new Vector3(0, 5, -20);
        Script<Cameramenu>(camera, ("target", new GameObject("tanque")), ("velocidaderotacao", 10f));
        GameObject itanks = Inativo("ITanks");
        itanks.tag = "Tanks";
        Script<ControladorMenu>(new GameObject("ControladorMenu"), ("Tanks", new GameObject("Tanks") { tag = "Tanks" }), ("ITanks", itanks));
        GameObject andando = new GameObject("InimigoMenu");
        Script<InimigoMenu>(andando, ("agent", andando.AddComponent<NavMeshAgent>()), ("distanciamaxima", 20f));
    }

    static void Nivel(string nome, GameService gp)
    {
        GameObject player = new GameObject("player") { tag = "Player" };
        Script<AtualizaSkin>(new GameObject("AtualizaSkin"));
        GameObject fim = Inativo("fim"), proxima = Inativo("proximafase");
        if (nome == "game" || nome == "game6")
        {
            Text contador = new GameObject("progresso").AddComponent<Text>();
            contador.text = "0";
            Script<ControladorLv1>(new GameObject("ControladorLv1"), ("gp", gp), ("fim", fim), ("proximafase", proxima), ("progresso", contador));
            Script<linguagemlv1>(new GameObject("linguagemlv1"));
            for (int i = 1; i <= 5; i++)
            {
                Tanque<Inimigo>("inimigo" + i, new Vector3(i < 5 ? 4 * i : 40, 0, 20 - 3 * i), player, ("eliminacoes", contador), ("tempoparado", 5f), ("distanciamaxima", 20f));
            }
            return;
        }
        if (nome == "game2")
        {
            Script<Base>(new GameObject("base"), ("gp", gp), ("fim", fim), ("proximafase", proxima));
            Script<Linguagemlv2>(new GameObject("Linguagemlv2"));
        }
        else if (nome == "game4" || nome == "game9")
        {
            Script<Base2>(new GameObject("base"), ("gp", gp), ("fim", fim), ("proximafase", proxima));
            Script<Linguagemlv4>(new GameObject("Linguagemlv4"));
        }
        else if (nome == "game5" || nome == "game10")
        {
            Script<Caminhao2>(new GameObject("caminhao"), ("gp", gp), ("fim", fim), ("proximolv", proxima), ("velocidade", 3f));
            new GameObject("destino") { tag = "destino" }.transform.position = new Vector3(-100, 0, 0);
            Script<Linguagemlv5>(new GameObject("Linguagemlv5"));
        }
        else
        {
            GameObject caminhao = new GameObject("caminhao");
            Script<Caminhao>(caminhao, ("gp", gp), ("fim", fim), ("proximolv", proxima), ("velocidade", 3f));
            new GameObject("destino") { tag = "destino" }.transform.position = new Vector3(100, 0, 0);
            Script<Linguagemlv3>(new GameObject("Linguagemlv3"));
            for (int i = 1; i <= 3; i++)
            {
                Tanque<Inimigo3>("inimigo" + i, i < 3 ? new Vector3(12 * i, 0, 20) : new Vector3(30, 0, 8), player, ("caminhao", caminhao));
            }
            return;
        }
        for (int i = 1; i <= 3; i++)
        {
            Tanque<Inimigo2>("inimigo" + i, new Vector3(12 * i, 0, 20), player);
        }
    }

    /// <summary>An enemy tank, with its own GameService, agent, turret, muzzle, sound and prefabs.</summary>
    static void Tanque<T>(string nome, Vector3 posicao, GameObject player, params (string, object)[] campos) where T : MonoBehaviour, new()
    {
        GameObject tanque = new GameObject(nome) { tag = "Inimigo" };
        tanque.transform.position = posicao;
        GameObject torreta = new GameObject("torreta");
        torreta.transform.position = posicao;
        GameObject municao = Inativo("Bala");
        municao.tag = "balainimigo";
        municao.AddComponent<bala>();
        tanque.AddComponent<GameService>();
        Script<T>(tanque, [("player", player), ("Bala", municao), ("Explosao", Inativo("Explosao")), ("torreta", torreta),
            ("pbala", torreta.transform), ("agent", tanque.AddComponent<NavMeshAgent>()), ("som", tanque.AddComponent<AudioSource>()), .. campos]);
    }

    /// <summary>An object that starts inactive: a hidden panel, or a prefab that Instantiate copies into the scene.</summary>
    static GameObject Inativo(string nome)
    {
        GameObject o = new GameObject(nome);
        o.SetActive(false);
        return o;
    }

    /// <summary>Adds the script, sets the fields named, and gives every other empty field a plain object named after it.</summary>
    static T Script<T>(GameObject objeto, params (string campo, object valor)[] campos) where T : MonoBehaviour, new()
    {
        T script = objeto.AddComponent<T>();
        foreach ((string campo, object valor) in campos)
        {
            typeof(T).GetField(campo).SetValue(script, valor);
        }
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.GetValue(script) != null)
            {
                continue;
            }
            if (f.FieldType == typeof(GameObject))
            {
                f.SetValue(script, new GameObject(f.Name));
            }
            else if (typeof(Component).IsAssignableFrom(f.FieldType))
            {
                GameObject g = new GameObject(f.Name);
                f.SetValue(script, f.FieldType == typeof(Transform) ? g.transform : g.AddComponent(f.FieldType));
            }
            else if (typeof(Object).IsAssignableFrom(f.FieldType))
            {
                Object o = (Object)Activator.CreateInstance(f.FieldType);
                o.name = f.Name;
                f.SetValue(script, o);
            }
        }
        return script;
    }
}
