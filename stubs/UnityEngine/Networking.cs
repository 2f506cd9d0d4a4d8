// Stand-in for the Unity engine: UnityEngine.Networking. One script imports the namespace and uses
// nothing from it, so it only has to exist.
namespace UnityEngine.Networking
{
	internal static class NetworkingPlaceholder
	{
	}
}
