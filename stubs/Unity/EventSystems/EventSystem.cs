// Stand-in for UnityEngine.EventSystems.EventSystem: there is no Unity UI to point at, so the pointer is over a UI object only when something says so.
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        internal bool m_pointerOverGameObject;

        public bool IsPointerOverGameObject() { return m_pointerOverGameObject; }

        void OnEnable() { if (current == null) current = this; }
        void OnDisable() { if (current == this) current = null; }
    }
}
