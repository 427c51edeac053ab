// Stand-in for Unity's UI package (UnityEngine.UI): the members the game's scripts use of texts,
// images, buttons, sliders and scrollbars.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        /// <summary>The Image on the button's object.</summary>
        public Image image => GetComponent<Image>();
    }

    public class Slider : Selectable
    {
        float current;

        /// <summary>Kept within 0 to 1.</summary>
        public float value
        {
            get => current;
            set => current = System.Math.Clamp(value, 0f, 1f);
        }
    }

    public class Scrollbar : Selectable
    {
        public float value;
    }
}
