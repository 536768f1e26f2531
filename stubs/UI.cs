// Stand-in for the engine's UI components (UnityEngine.UI) and its event system
// (UnityEngine.EventSystems): plain holders of their values; ExecuteEvents calls handlers directly.
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable { }

    public class Toggle : Selectable, ISubmitHandler
    {
        public bool isOn { get; set; }

        // A submit flips the toggle, as a press does.
        public void OnSubmit(BaseEventData eventData)
        {
            if (interactable) isOn = !isOn;
        }
    }

    public class Slider : Selectable
    {
        public float value { get; set; }
        public float maxValue { get; set; } = 1f;
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class RawImage : Behaviour
    {
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }
    }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface ISubmitHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<ISubmitHandler> submitHandler { get; } = (h, d) => h.OnSubmit(d);

        // Calls the function on each active, enabled component of the target that handles T; true if any did.
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor)
        {
            if (target == null || !target.activeInHierarchy) return false;
            var handlers = target.components.OfType<T>()
                .Where(h => !(h is Behaviour b) || b.enabled).ToList();
            foreach (T h in handlers) functor(h, eventData);
            return handlers.Count > 0;
        }
    }
}
