// Scenes and frames, in the plain stand-in for Unity.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public enum LoadSceneMode
{
	Single
}

public static class SceneManager
{
	public static Action[] scenes;

	static int active, next = -1;

	public static Scene GetActiveScene() => new(active);

	/// <summary>
	/// The mode argument is ignored here, while Unity's Additive mode keeps the loaded scenes.
	/// </summary>
	public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => next = sceneBuildIndex;

	public static void RunFrame(float seconds)
	{
		Time.deltaTime = seconds * Time.timeScale;
		Object.clock += Time.deltaTime;
		foreach (var s in Object.Live<MonoBehaviour>().Where(s => !s.started))
		{
			s.started = true;
			s.Call("Start");
		}
		Object.Live<MonoBehaviour>().ForEach(s => s.Call("FixedUpdate"));
		Physics.Step();
		Object.Live<MonoBehaviour>().ForEach(s => s.Call("Update"));
		Input.leftButtonDown = false;
		GameObject.all.RemoveAll(g => g.dies <= Object.clock || next >= 0 && !g.kept);
		if (next >= 0)
		{
			active = next;
			next = -1;
			scenes[active]();
		}
	}
}
