/*
 * Drives the example game through Game.Run commands and checks the status line it returns, along
 * with the console text that the stub audio prints. The constructor sends console output to a
 * buffer, zeroes the saved continue value, clears every object and axis, and rebuilds the menu, so
 * each test starts from the same state. Play runs its commands in order and keeps only the last
 * status line.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	StringWriter sound = new();

	public GameTests()
	{
		Console.SetOut(sound);
		PlayerPrefs.SetInt("continue", 0);
		GameObject.all.Clear();
		Input.axes.Clear();
		Game.Build();
	}

	static string Play(params string[] commands) => commands.Aggregate("", (_, command) => Game.Run(command));

	static int Bullets => GameObject.FindGameObjectsWithTag("Bullet").Length;

	[Fact]
	public void TimeMovesWhileThePlayerWalksLooksAndShootsThroughTheTutorial()
	{
		Assert.EndsWith("Prompt1, enemies 2, cursor Locked", Play("NewGame", "wait 2"));
		// The level scene sets myTimeScale to 20, and myDelta is expected to be the frame delta
		// times that.
		Assert.Equal(Time.deltaTime * 20f, TimeManager.GetInstance().myDelta);
		Assert.Contains("time 1, player (0, 0, 4.92) view (0, 0, 0), prompts Prompt2,", Play("Vertical 1", "click", "wait 60"));
		Assert.Contains("prompts ,", Play("Vertical 0", "click", "wait 1", "click", "wait 300"));
		Assert.Equal(2, Bullets);
		Assert.Contains("pitch 1\nPlayer plays shot at pitch 0.11", sound.ToString());
		Assert.Contains("view (80, 50, 0)", Play("wait 370", "Mouse X 1", "Mouse Y -3", "wait 30"));
		Assert.Equal(1, Bullets);
	}

	[Fact]
	public void ShotsClearTheLevelForTheCreditsAndContinueLoadsTheSavedLevel()
	{
		Assert.Contains("enemies 1", Play("Continue", "wait 2", "Mouse X -1", "wait 10", "Mouse X 0", "click", "wait 600"));
		Assert.Equal(0, Bullets);
		Assert.EndsWith("scene 2, time 0.05, prompts , enemies 0, cursor None", Play("Mouse X 1", "wait 24", "Mouse X 0", "click", "wait 1000"));
		Assert.NotNull(GameObject.Find("Music"));
		// Raises the saved continue value by one and rebuilds the menu before Continue is tried
		// again.
		PlayerPrefs.SetInt("continue", PlayerPrefs.GetInt("continue") + 1);
		Game.Build();
		Assert.StartsWith("scene 2", Play("Continue", "wait 1"));
	}

	[Fact]
	public void TheEnemyComesOnAndItsShotRestartsTheLevel()
	{
		Play("NewGame", "wait 1");
		var enemy = GameObject.Find("Enemy");
		// Places a copy of the enemy's bullet prefab at z 12, moving toward lower z at 30 units
		// per second.
		GameObject.Instantiate(enemy.GetComponent<Enemy>().bullet, new(0f, 0f, 12f), default).GetComponent<Rigidbody>().velocity = new(0f, 0f, -30f);
		Play("wait 5400");
		Assert.Same(enemy, GameObject.Find("Enemy"));
		Assert.Contains("Player plays shot", sound.ToString());
		Play("wait 1300");
		Assert.NotSame(enemy, GameObject.Find("Enemy"));
		Assert.NotEqual(new Vector3(6f, 0f, 14f), enemy.transform.position);
	}
}
