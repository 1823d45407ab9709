// Stand-in for Unity's UI, EventSystems and Ads modules (UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.Advertisements): components that hold what the screen would show, nothing drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour { }

	/// <summary>A disabled Button takes no press.</summary>
	public class Button : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current { get; } = new EventSystem();
		public GameObject currentSelectedGameObject { get; private set; }

		public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Unity Ads: GuiController imports the namespace and calls nothing in it.</summary>
	public static class Advertisement { }
}
