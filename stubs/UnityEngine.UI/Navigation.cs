// Stand-in for UnityEngine.UI.Navigation, a Selectable's keyboard navigation setting. The scripts
// only switch it off (Mode.None).
namespace UnityEngine.UI
{
	public struct Navigation
	{
		public enum Mode
		{
			None = 0,
			Automatic = 3
		}

		public Mode mode;

		public static Navigation defaultNavigation
		{
			get
			{
				Navigation n = new Navigation();
				n.mode = Mode.Automatic;
				return n;
			}
		}
	}
}
