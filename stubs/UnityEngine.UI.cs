// Stand-in of Unity's UI components (UnityEngine.UI): the fields the game's scripts set, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Scrollbar : Component
    {
        public float size;
    }

    public class RawImage : Component
    {
        public Texture texture;
    }
}
