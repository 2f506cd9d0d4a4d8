// Stand-in for the Unity engine: UnityEngine.SceneManagement. A scene load asked for by a script happens
// at the end of the current frame (Engine.Frame); the host's builder for that name makes the scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_Name;

		public string name
		{
			get { return m_Name ?? ""; }
		}
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.RequestScene(sceneName);
		}

		public static Scene GetActiveScene()
		{
			Scene scene = new Scene();
			scene.m_Name = Engine.SceneName;
			return scene;
		}
	}
}
