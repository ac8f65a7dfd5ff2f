// Stand-in of Unity's scene loading (UnityEngine.SceneManagement). There are no scene files here:
// LoadScene empties the scene and sceneLoaded tells the host to build the named one.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => SceneManager.objetos.ToArray();
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        static Scene ativa;

        public static event Action<Scene> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject o in objetos)
            {
                o.naCena = false;
            }
            objetos.Clear();
            ativa = new Scene { name = sceneName };
            sceneLoaded?.Invoke(ativa);
        }

        public static Scene GetActiveScene() => ativa;
    }
}
