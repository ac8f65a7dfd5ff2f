using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-ins keep static state (the scene, PlayerPrefs, Time.timeScale, the social platform).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a new phone: no saved preferences, not signed in, scenes built by the host's Cenas.</summary>
public abstract class Jogo
{
    protected Jogo()
    {
        PlayerPrefs.DeleteAll();
        Social.Active = new SocialPlatform();
        Cenas.Registrar();
    }

    /// <summary>Loads the scene through SceneController, as the game does, and runs its first frame.</summary>
    protected static void Carregar(string cena)
    {
        SceneController.getInstance().LoadScene(cena);
        Engine.Frame(Cenas.Quadro);
    }

    protected static GameObject[] Objetos() => SceneManager.GetActiveScene().GetRootGameObjects();

    protected static GameObject Objeto(string nome) => Array.Find(Objetos(), o => o.name == nome);

    protected static T Script<T>() where T : Component => Array.Find(Objetos(), o => o.GetComponent<T>() != null)?.GetComponent<T>();

    protected static string Texto(string nome) => Objeto(nome).GetComponent<Text>().text;

    protected static bool Conquista(string nome) => Social.Active.achievements.ContainsKey("ACHIEVEMENT_ID_" + nome);

    /// <summary>A won level's end screen: its result, reward 50, the next button, time frozen, the achievement reported.</summary>
    protected static void Venceu(Text tfim, Text premio, string resultado, string conquista)
    {
        Assert.Equal(resultado, tfim.text);
        Assert.Equal("50", premio.text);
        Assert.True(Objeto("fim").activeSelf);
        Assert.True(Objeto("proximafase").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Conquista(conquista));
    }

    protected static float Distancia(Vector3 a, Vector3 b) =>
        MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

    protected static void Perto(Vector3 esperado, Vector3 real)
    {
        Assert.True(Math.Abs(esperado.x - real.x) < 0.01f && Math.Abs(esperado.y - real.y) < 0.01f && Math.Abs(esperado.z - real.z) < 0.01f,
            $"expected {esperado}, got {real}");
    }
}
