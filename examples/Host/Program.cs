// The host: plays Unity's part for the game. The arguments KEY=VALUE are the saved preferences a
// phone would hold; it loads inicio, then reads commands from standard input, one a line:
//   wait SECONDS           that many seconds of frames, 60 a second
//   hit OBJECT TAG [COUNT] COUNT times an object tagged TAG touches the object named OBJECT
//   show                   prints the screen
//   METHOD [ARG]           a button click
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

foreach (string par in args)
{
    string[] kv = par.Split('=', 2);
    if (int.TryParse(kv[1], out int n))
    {
        PlayerPrefs.SetInt(kv[0], n);
    }
    else
    {
        PlayerPrefs.SetString(kv[0], kv[1]);
    }
}
bool saiu = false;
Application.quitting += () => saiu = true;
Cenas.Registrar();
SceneManager.LoadScene("inicio");
// inicio's first frame loads the menu, the second starts it
Engine.Frame(Cenas.Quadro);
Engine.Frame(Cenas.Quadro);

string linha;
while (!saiu && (linha = Console.ReadLine()) != null)
{
    string[] p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (p.Length == 0)
    {
        continue;
    }
    if (p[0] == "wait")
    {
        Cenas.Esperar(float.Parse(p[1], CultureInfo.InvariantCulture));
    }
    else if (p[0] == "hit")
    {
        if (!Cenas.Atingir(p[1], p[2], p.Length > 3 ? int.Parse(p[3]) : 1))
        {
            Console.WriteLine("no active object named " + p[1]);
        }
    }
    else if (p[0] == "show")
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale);
        foreach (IGrouping<string, string> g in SceneManager.GetActiveScene().GetRootGameObjects()
            .Where(o => o.activeSelf).Select(o => "  " + o.name + Descrever(o)).GroupBy(l => l))
        {
            Console.WriteLine(g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : ""));
        }
    }
    else if (!Cenas.Clicar(p[0], p.Length > 1 ? p[1] : null))
    {
        Console.WriteLine("nothing on screen takes " + p[0]);
    }
}

static string Descrever(GameObject o)
{
    if (o.GetComponent<Text>() is Text t)
    {
        return ": \"" + t.text.Replace("\n", "\\n") + "\"";
    }
    if (o.GetComponent<Scrollbar>() is Scrollbar b)
    {
        return ": bar " + b.size;
    }
    if (o.GetComponent<Renderer>() is Renderer r)
    {
        return ": material " + (r.material?.name ?? "none");
    }
    if (o.GetComponent<RawImage>() is RawImage i)
    {
        return ": image " + i.texture?.name;
    }
    string onde = " at " + o.transform.position;
    if (o.GetComponent<NavMeshAgent>() is NavMeshAgent a)
    {
        onde += ", going to " + a.destination;
    }
    if (o.GetComponent<AudioSource>() is AudioSource s && o.GetComponent<MonoBehaviour>() == null)
    {
        onde += s.isPlaying ? ", playing" : ", stopped";
    }
    return onde;
}
