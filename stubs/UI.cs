// Stand-in for Unity's UI, not Unity itself: the components these scripts set, without drawing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Image : Component
    {
        public Color color;
    }
}
