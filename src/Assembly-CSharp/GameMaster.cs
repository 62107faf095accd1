/*
 * Records the level index as the continue point and counts Enemy-tagged objects at start. It loads
 * the next build index once KillEnemy calls bring the count to zero, and reloads the level on
 * KillPlayer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMaster : MonoBehaviour
{
	private int scene;

	private int numberofEnemies;

	private void Start()
	{
		scene = SceneManager.GetActiveScene().buildIndex;
		PlayerPrefs.SetInt("continue", scene);
		numberofEnemies = GameObject.FindGameObjectsWithTag("Enemy").Length;
	}

	private void Update()
	{
		if (numberofEnemies == 0)
		{
			SceneManager.LoadScene(scene + 1, LoadSceneMode.Single);
		}
	}

	public void KillPlayer()
	{
		SceneManager.LoadScene(scene, LoadSceneMode.Single);
	}

	public void KillEnemy()
	{
		numberofEnemies--;
	}
}
