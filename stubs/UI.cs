// Stand-in for the engine's UI components (UnityEngine.UI) and its event system
// (UnityEngine.EventSystems): plain holders of their values; ExecuteEvents calls handlers directly.
using System.Collections.Generic;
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
        bool on;

        // The scene wires its listeners; a change of isOn raises it.
        public Events.UnityEvent<bool> onValueChanged { get; } = new Events.UnityEvent<bool>();

        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(on);
            }
        }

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

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    // Calls its listeners in the order they were added.
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in listeners) call(arg0);
        }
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
