// Stand-in of the Unity engine (UnityEngine), not the engine itself: only the members the game's
// scripts call, plus the few calls a host needs to play Unity's part (Engine.Frame,
// GameObject.AddComponent and SendMessage). Nothing is drawn, played or simulated.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>An active copy of the object, with copies of its components, placed in the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copia = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            foreach (Component c in original.componentes)
            {
                if (!(c is Transform))
                {
                    copia.Adicionar(c.Copia());
                }
            }
            return copia;
        }

        internal static readonly List<GameObject> destruidos = new List<GameObject>();

        /// <summary>Its scripts get no more calls; it leaves the scene at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.naCena = false;
                destruidos.Add(go);
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        internal bool naCena;
        internal readonly List<Component> componentes = new List<Component>();

        /// <summary>A new object is placed in the active scene, as in Unity.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            naCena = true;
            SceneManager.objetos.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>()
        {
            foreach (Component c in componentes)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType) => Adicionar((Component)Activator.CreateInstance(componentType));

        internal Component Adicionar(Component c)
        {
            c.gameObject = this;
            componentes.Add(c);
            return c;
        }

        /// <summary>An active object of the scene with that tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            SceneManager.objetos.Find(o => o.activeSelf && o.tag == tag);

        /// <summary>Calls the method on every script of the object that has it; says whether one had it.</summary>
        public bool SendMessage(string methodName, object value = null)
        {
            bool recebeu = false;
            foreach (Component c in componentes.ToArray())
            {
                if (c is MonoBehaviour script && naCena)
                {
                    recebeu |= script.Chamar(methodName, value);
                }
            }
            return recebeu;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copia() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool iniciado;

        public static void print(object message) => Debug.Log(message);

        internal override Component Copia()
        {
            MonoBehaviour copia = (MonoBehaviour)base.Copia();
            copia.iniciado = false;
            return copia;
        }

        internal bool Chamar(string metodo, object valor)
        {
            MethodInfo m = GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
            {
                return false;
            }
            try
            {
                m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { valor });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }

    /// <summary>The host's frame: Start once on each active script before its first Update, then Update.</summary>
    public static class Engine
    {
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            GameObject[] objetos = SceneManager.objetos.ToArray();
            foreach (string metodo in new[] { "Start", "Update" })
            {
                foreach (GameObject o in objetos)
                {
                    foreach (Component c in o.componentes.ToArray())
                    {
                        // Start goes to the scripts not started yet, Update to the started ones
                        if (c is MonoBehaviour s && o.naCena && o.activeSelf && s.iniciado == (metodo == "Update"))
                        {
                            s.iniciado = true;
                            s.Chamar(metodo, null);
                        }
                    }
                }
            }
            foreach (GameObject o in Object.destruidos)
            {
                SceneManager.objetos.Remove(o);
            }
            Object.destruidos.Clear();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z) =>
            position += Vector3.De(N.Vector3.Transform(new Vector3(x, y, z).Num, rotation.Num));

        /// <summary>Turns the object so its forward axis (z) faces the point, its up axis near the world's.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            N.Vector3 frente = worldPosition.Num - position.Num;
            if (frente.LengthSquared() == 0)
            {
                return;
            }
            frente = N.Vector3.Normalize(frente);
            N.Vector3 direita = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, frente));
            N.Vector3 cima = N.Vector3.Cross(frente, direita);
            rotation = Quaternion.De(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
                direita.X, direita.Y, direita.Z, 0, cima.X, cima.Y, cima.Z, 0, frente.X, frente.Y, frente.Z, 0, 0, 0, 0, 1)));
        }

        /// <summary>Turns position and rotation by angle degrees about the axis through point.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            N.Quaternion q = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.Num), angle * MathF.PI / 180);
            position = point + Vector3.De(N.Vector3.Transform(position.Num - point.Num, q));
            rotation = Quaternion.De(q * rotation.Num);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";

        internal N.Vector3 Num => new N.Vector3(x, y, z);
        internal static Vector3 De(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        internal N.Quaternion Num => new N.Quaternion(x, y, z, w);
        internal static Quaternion De(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);
    }

    public static class Time
    {
        /// <summary>The frame's time × timeScale, so 0 while frozen.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Random
    {
        static readonly System.Random gerador = new System.Random();

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 p;
                do
                {
                    p = new Vector3(Valor(), Valor(), Valor());
                }
                while (p.Num.LengthSquared() > 1);
                return p;
            }
        }

        /// <summary>The int form leaves max out.</summary>
        public static int Range(int min, int max) => gerador.Next(min, max);

        static float Valor() => (float)gerador.NextDouble() * 2 - 1;
    }

    /// <summary>Kept in memory; the host fills it from its command line.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public static string GetString(string key) => valores.TryGetValue(key, out object v) && v is string s ? s : "";
        public static int GetInt(string key) => valores.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetString(string key, string value) => valores[key] = value;
        public static void SetInt(string key, int value) => valores[key] = value;
        public static void DeleteAll() => valores.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>The host ends its run on it.</summary>
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public class Material : Object { }

    public class Texture : Object { }

    public class AudioClip : Object { }

    public class Renderer : Component
    {
        public Material material;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        /// <summary>A new object at the point plays the clip.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            AudioSource s = new GameObject("One shot audio").AddComponent<AudioSource>();
            s.transform.position = position;
            s.clip = clip;
            s.Play();
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
    }

    /// <summary>
    /// The social platform: Unity's own until GooglePlayGames.PlayGamesPlatform.Activate replaces it.
    /// Only Play Games signs in; every report is recorded here.
    /// </summary>
    public class SocialPlatform
    {
        public readonly LocalUser localUser = new LocalUser();
        public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        internal virtual bool entra => false;
    }

    public class LocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = Social.Active.entra;
            callback(authenticated);
        }
    }

    public static class Social
    {
        public static SocialPlatform Active = new SocialPlatform();
        public static LocalUser localUser => Active.localUser;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.achievements[achievementID] = progress;
            callback(true);
        }

        /// <summary>Logs the achievements recorded, one a line.</summary>
        public static void ShowAchievementsUI()
        {
            foreach (KeyValuePair<string, double> a in Active.achievements)
            {
                Debug.Log(a.Key + " " + a.Value);
            }
        }
    }
}
