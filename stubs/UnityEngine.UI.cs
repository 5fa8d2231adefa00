// Stand-in for Unity's UI types (UnityEngine.UI): the fields the game reads and writes, nothing
// drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public struct ColorBlock
    {
        public Color normalColor;
    }

    public class Button : Behaviour
    {
        public ColorBlock colors;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
