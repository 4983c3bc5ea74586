// Stands in for Unity's UnityEngine.SceneManagement; it is not Unity. Loading destroys every
// object that is not kept and, at the next frame, builds the scene the host registered under that
// name.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Player.load (sceneName);
		}

		public static Scene GetActiveScene ()
		{
			return new Scene { name = Player.activeScene };
		}
	}
}
