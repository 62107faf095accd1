/*
 * Continue loads the saved continue index, or index 1 when that pref is 0 or unset, and NewGame
 * loads index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
	private int scene;

	private void Awake()
	{
		scene = PlayerPrefs.GetInt("continue");
	}

	public void Continue()
	{
		if (scene == 0)
		{
			SceneManager.LoadScene(1, LoadSceneMode.Single);
		}
		else
		{
			SceneManager.LoadScene(scene, LoadSceneMode.Single);
		}
	}

	public void NewGame()
	{
		SceneManager.LoadScene(1, LoadSceneMode.Single);
	}
}
