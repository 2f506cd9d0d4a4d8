// Stand-in for the Unity engine: the UI event system. There is no screen-space UI under the pointer, so
// IsPointerOverGameObject is always false; the selected object is only held.
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		static EventSystem m_Current;
		GameObject m_Selected;

		// The first event system to wake up.
		public static EventSystem current
		{
			get { return m_Current; }
			set { m_Current = value; }
		}

		public GameObject currentSelectedGameObject
		{
			get { return m_Selected; }
		}

		public void SetSelectedGameObject(GameObject selected)
		{
			m_Selected = selected;
		}

		public bool IsPointerOverGameObject()
		{
			return false;
		}

		void Awake()
		{
			if (!m_Current) m_Current = this;
		}
	}
}
