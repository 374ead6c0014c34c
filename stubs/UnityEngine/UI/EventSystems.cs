// Stand-in for Unity's UnityEngine.EventSystems (EventSystem, event data, handler interfaces, EventTrigger, ExecuteEvents) (host engine, not rebuilt).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public enum EventTriggerType { PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6, Scroll = 7, UpdateSelected = 8, Select = 9, Deselect = 10, Move = 11, InitializePotentialDrag = 12, BeginDrag = 13, EndDrag = 14, Submit = 15, Cancel = 16 }

    public abstract class AbstractEventData
    {
        protected bool m_Used;
        public virtual void Reset() { m_Used = false; }
        public virtual void Use() { m_Used = true; }
        public virtual bool used => m_Used;
    }

    public class BaseEventData : AbstractEventData
    {
        readonly EventSystem m_EventSystem;
        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
        public GameObject selectedObject { get => m_EventSystem != null ? m_EventSystem.currentSelectedGameObject : null; set { if (m_EventSystem != null) m_EventSystem.SetSelectedGameObject(value, this); } }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject pointerPress { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public int clickCount { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() => enabled && gameObject.activeInHierarchy;
        public bool IsDestroyed() => this == null;
    }

    /// <summary>Only one is current (the last enabled). The pointer is never over UI in the stand-in.</summary>
    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> s_Systems = new List<EventSystem>();
        public static EventSystem current
        {
            get { s_Systems.RemoveAll(e => e == null); return s_Systems.Count > 0 ? s_Systems[s_Systems.Count - 1] : null; }
            set { if (value == null) return; s_Systems.Remove(value); s_Systems.Add(value); }
        }
        internal static void ResetHostState() => s_Systems.Clear();

        public GameObject firstSelectedGameObject;
        GameObject m_Selected;
        public bool sendNavigationEvents = true;
        public bool alreadySelecting { get; private set; }
        public GameObject currentSelectedGameObject => m_Selected;
        /// <summary>
        /// Always true here; Unity reports whether the application window has focus.
        /// </summary>
        public bool isFocused => true;

        protected override void OnEnable() { current = this; }
        protected override void OnDisable() { s_Systems.Remove(this); }
        protected override void Start() { if (firstSelectedGameObject != null && m_Selected == null) SetSelectedGameObject(firstSelectedGameObject); }

        public void SetSelectedGameObject(GameObject selected) => SetSelectedGameObject(selected, new BaseEventData(this));
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // A nested call during selection returns silently here, while Unity also logs an error
            // for it.
            if (alreadySelecting || selected == m_Selected) return;
            alreadySelecting = true;
            ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.deselectHandler);
            m_Selected = selected;
            ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.selectHandler);
            alreadySelecting = false;
        }
        public bool IsPointerOverGameObject() => false;
        public bool IsPointerOverGameObject(int pointerId) => false;
    }

    public abstract class BaseRaycaster : UIBehaviour { public virtual Camera eventCamera => null; public virtual int sortOrderPriority => int.MinValue; }

    /// <summary>Sends the pointer/select events to the handlers on a GameObject, like Unity's ExecuteEvents.
    /// play/ and tests can press UI with it, e.g. ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerDownHandler).</summary>
    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        /// <summary>
        /// A wrong event data type becomes null here, unlike Unity's ExecuteEvents, which throws
        /// ArgumentException.
        /// </summary>
        static T Valid<T>(BaseEventData d) where T : BaseEventData => d as T;

        public static EventFunction<IPointerEnterHandler> pointerEnterHandler => (h, d) => h.OnPointerEnter(Valid<PointerEventData>(d));
        public static EventFunction<IPointerExitHandler> pointerExitHandler => (h, d) => h.OnPointerExit(Valid<PointerEventData>(d));
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, d) => h.OnPointerDown(Valid<PointerEventData>(d));
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, d) => h.OnPointerUp(Valid<PointerEventData>(d));
        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick(Valid<PointerEventData>(d));
        public static EventFunction<IBeginDragHandler> beginDragHandler => (h, d) => h.OnBeginDrag(Valid<PointerEventData>(d));
        public static EventFunction<IDragHandler> dragHandler => (h, d) => h.OnDrag(Valid<PointerEventData>(d));
        public static EventFunction<IEndDragHandler> endDragHandler => (h, d) => h.OnEndDrag(Valid<PointerEventData>(d));
        public static EventFunction<ISelectHandler> selectHandler => (h, d) => h.OnSelect(d);
        public static EventFunction<IDeselectHandler> deselectHandler => (h, d) => h.OnDeselect(d);
        public static EventFunction<ISubmitHandler> submitHandler => (h, d) => h.OnSubmit(d);

        /// <summary>Runs functor on every active, enabled handler of type T on target; true if any ran.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null || !target.activeInHierarchy) return false;
            bool any = false;
            // An exception thrown by a handler leaves this loop and reaches the caller, so later
            // handlers are skipped; Unity's Execute catches and logs each handler's exception and
            // goes on to the next one.
            foreach (var c in target.GetComponents<Component>())
            {
                if (!(c is T h)) continue;
                if (c is Behaviour b && !b.enabled) continue;
                functor(h, eventData);
                any = true;
            }
            return any;
        }
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            for (Transform t = root != null ? root.transform : null; t != null; t = t.parent)
                if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
            return null;
        }
    }

    /// <summary>Inspector-wired pointer callbacks (e.g. a hold button's down/up).</summary>
    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler,
        IBeginDragHandler, IDragHandler, IEndDragHandler, ISelectHandler, IDeselectHandler, ISubmitHandler
    {
        [Serializable] public class TriggerEvent : UnityEvent<BaseEventData> { }
        [Serializable] public class Entry { public EventTriggerType eventID = EventTriggerType.PointerClick; public TriggerEvent callback = new TriggerEvent(); }

        [SerializeField] List<Entry> m_Delegates;
        public List<Entry> triggers { get => m_Delegates ??= new List<Entry>(); set => m_Delegates = value; }

        /// <summary>
        /// Entries for Drop, Scroll, UpdateSelected, Move, InitializePotentialDrag and Cancel never
        /// fire, because this class does not implement those handler interfaces, unlike Unity's
        /// EventTrigger, which does.
        /// </summary>
        void Run(EventTriggerType id, BaseEventData d)
        {
            foreach (var e in triggers.ToArray()) if (e.eventID == id && e.callback != null) e.callback.Invoke(d);
        }
        public virtual void OnPointerEnter(PointerEventData d) => Run(EventTriggerType.PointerEnter, d);
        public virtual void OnPointerExit(PointerEventData d) => Run(EventTriggerType.PointerExit, d);
        public virtual void OnPointerDown(PointerEventData d) => Run(EventTriggerType.PointerDown, d);
        public virtual void OnPointerUp(PointerEventData d) => Run(EventTriggerType.PointerUp, d);
        public virtual void OnPointerClick(PointerEventData d) => Run(EventTriggerType.PointerClick, d);
        public virtual void OnBeginDrag(PointerEventData d) => Run(EventTriggerType.BeginDrag, d);
        public virtual void OnDrag(PointerEventData d) => Run(EventTriggerType.Drag, d);
        public virtual void OnEndDrag(PointerEventData d) => Run(EventTriggerType.EndDrag, d);
        public virtual void OnSelect(BaseEventData d) => Run(EventTriggerType.Select, d);
        public virtual void OnDeselect(BaseEventData d) => Run(EventTriggerType.Deselect, d);
        public virtual void OnSubmit(BaseEventData d) => Run(EventTriggerType.Submit, d);
    }
}
