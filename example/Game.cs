// The start, in Unity's place.
using UnityEngine;
using UnityEngine.SceneManagement;

Game.Build();
// Each input line is one command; the loop ends when ReadLine returns null.
for (string line; (line = Console.ReadLine()) != null;)
{
	Console.WriteLine(Game.Run(line));
}

public static class Game
{
	public static void Build()
	{
		// The array index is the build index: 0 is the menu, 1 the level and 2 the credits.
		SceneManager.scenes = [MenuScene, LevelScene, () => Make("Credits").AddComponent<Credits>()];
		// LoadScene only records the index; this zero-length frame performs the load before any
		// command arrives.
		SceneManager.LoadScene(0, LoadSceneMode.Single);
		SceneManager.RunFrame(0f);
	}

	public static string Run(string command)
	{
		int space = command.LastIndexOf(' ');
		// Wait is tested first because a wait command also holds a space. "Mouse X 1" splits at
		// its last space into the axis "Mouse X" and the value 1.
		if (command.StartsWith("wait "))
		{
			// Runs N frames of 1/60 s each, so "wait 60" is one second before RunFrame scales it
			// by Time.timeScale.
			Enumerable.Repeat(1f / 60f, int.Parse(command[5..])).ToList().ForEach(SceneManager.RunFrame);
		}
		else if (space > 0)
		{
			Input.axes[command[..space]] = float.Parse(command[space..]);
		}
		else if (command == "click")
		{
			// The click lasts one frame, since RunFrame clears the flag after Update.
			Input.leftButtonDown = true;
		}
		else
		{
			// Other words, such as NewGame, go as a message to the active Menu object, if there is
			// one.
			GameObject.Find("Menu")?.SendMessage(command);
		}
		// Position and camera angles appear only while an active Player exists.
		var view = GameObject.Find("Player") == null ? "" : $", player {GameObject.Find("Player").transform.position} view {GameObject.Find("Camera").transform.rotation.eulerAngles}";
		var prompts = new[] { "Prompt1", "Prompt2" }.Where(p => GameObject.Find(p) != null);
		return $"scene {SceneManager.GetActiveScene().buildIndex}, time {Time.timeScale}{view}, prompts {string.Join(" ", prompts)}, enemies {GameObject.FindGameObjectsWithTag("Enemy").Count(e => e.GetComponent<Animator>().state != "Dying")}, cursor {Cursor.lockState}";
	}

	static GameObject Make(string name, float x = 0f, float z = 0f, GameObject parent = null)
	{
		var made = new GameObject(name);
		made.transform.parent = parent?.transform;
		made.transform.localPosition = new(x, 0f, z);
		return made;
	}

	static void MenuScene()
	{
		Make("Menu").AddComponent<Menu>();
		Make("Music").AddComponent<DontDestroy>();
	}

	static void LevelScene()
	{
		var gm = Make("GM");
		gm.AddComponent<GameMaster>();
		gm.AddComponent<TimeManager>().myTimeScale = 20f;
		var tutorial = gm.AddComponent<Tutorial>();
		tutorial.istruction1 = Make("Prompt1", 0f, 12f);
		tutorial.istruction1.AddComponent<Collider>();
		var text = tutorial.istruction2 = Make("Prompt2", 0f, 8f);
		text.AddComponent<Collider>().isTrigger = true;
		text.AddComponent<Text3D>();
		// Prompt2 starts inactive, so Find and the prompts list ignore it until it is activated.
		text.SetActive(false);
		Make("Trigger", 0f, 4f).AddComponent<Collider>().isTrigger = true;
		var player = Body<Player>("Player");
		player.gameObject.AddComponent<AudioSource>();
		player.speed = 5f;
		player.tiro = new AudioClip { name = "shot" };
		player.cam = Make("Camera", 0f, 0f, player.gameObject);
		Make("Target", 0f, 0f, player.gameObject).tag = "Target";
		var gun = player.gameObject.AddComponent<ShootBullet>();
		gun.bulletEmitter = Make("Emitter", 0f, 1.5f, player.cam);
		gun.aim = Make("Aim", 0f, 2.5f, player.cam);
		gun.bullet = Prefab<BulletDetector>("Bullet");
		gun.BulletSpeed = 20f;
		Body<Dummy>("Dummy", -3f, 10f).gameObject.tag = "Enemy";
		var enemy = Body<Enemy>("Enemy", 6f, 14f);
		enemy.bulletEmitter = Make("EnemyEmitter", 0f, 1.5f, enemy.gameObject);
		enemy.bullet = Prefab<EnemyBullet>("EnemyBullet");
		enemy.BulletSpeed = enemy.rotationDamping = enemy.moveSpeed = 1f;
		enemy.SecondsToNextAtack = 2f;
	}

	static T Body<T>(string name, float x = 0f, float z = 0f) where T : Component, new()
	{
		var body = Make(name, x, z);
		// The tag copies the name, so Player and Bullet are tagged that way; the Dummy's tag is
		// then set to Enemy.
		body.tag = name;
		body.AddComponent<Rigidbody>();
		body.AddComponent<CapsuleCollider>();
		body.AddComponent<Animator>();
		// The script is added last, so its Awake, which runs inside AddComponent, already finds
		// the Rigidbody, collider and Animator.
		return body.AddComponent<T>();
	}

	// Inactive: Instantiate copies it.
	static GameObject Prefab<T>(string name) where T : Component, new()
	{
		var bullet = Body<T>(name).gameObject;
		bullet.SetActive(false);
		return bullet;
	}
}
