// Stand-in for Unity's UI package (UnityEngine.UI): plain widget state, no drawing.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public string text = string.Empty;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
    }

    public class InputField : Selectable
    {
        string value = string.Empty;
        public Text textComponent;

        /// <summary>Drawn through its textComponent, as Unity does.</summary>
        public string text
        {
            get { return value; }
            set { this.value = value; if (textComponent != null) textComponent.text = value; }
        }
    }

    public class Dropdown : Selectable
    {
        /// <summary>
        /// A plain field: unlike Unity's Dropdown.value, setting it neither clamps to the options
        /// nor fires onValueChanged.
        /// </summary>
        public int value;
    }
}
