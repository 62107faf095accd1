/*
 * First-person controller with movement-driven slow motion: time runs at full speed while a move
 * key is held and at 5% otherwise, and audio pitch follows. Mouse look and movement are scaled
 * back to real time so they feel constant. Left click fires through shootPlayer on a cooldown.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public float slowDownFactor = 0.05f;

	public float slowDownLength = 2f;

	public float myDelta;

	public float myFixedDelta;

	public float myTimeScale;

	public AudioClip tiro;

	public GameObject cam;

	public float speed;

	public float mouseSensitivity = 100f;

	public float clampAngle = 80f;

	private float rotY;

	private float rotX;

	public int coolDownTime = 1;

	private bool canShoot = true;

	private float timer;

	private int count;

	private AudioSource source;

	private void Start()
	{
		source = base.gameObject.GetComponent<AudioSource>();
		Cursor.lockState = CursorLockMode.Locked;
		Vector3 localEulerAngles = base.transform.localRotation.eulerAngles;
		rotY = localEulerAngles.y;
		rotX = localEulerAngles.x;
	}

	private void FixedUpdate()
	{
		myFixedDelta = Time.fixedDeltaTime * myTimeScale;
	}

	private void Update()
	{
		float vertical = Input.GetAxisRaw("Vertical") * speed;
		float horizontal = Input.GetAxisRaw("Horizontal") * speed;
		float mouseX = Input.GetAxisRaw("Mouse X");
		float mouseY = -Input.GetAxisRaw("Mouse Y");

		if(vertical != 0 || horizontal != 0){
			slowDownFactor = 1f;
			source.pitch = 1f;
		}
		else{
			slowDownFactor = 0.05f;
			source.pitch = 0.11f;
		}

		Time.timeScale = slowDownFactor;
		// Keeps physics steps at the same share of game time: at scale 0.05 the fixed step becomes
		// 0.001 s.
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
		// Inverse of the time scale, so at 0.05 it is 20 and myDelta roughly equals the real frame
		// time.
		myTimeScale = 1f / slowDownFactor;
		myDelta = Time.deltaTime * myTimeScale;
		vertical *= myDelta;
		horizontal *= myDelta;
		rotY += mouseX * mouseSensitivity * myDelta;
		rotX += mouseY * mouseSensitivity * myDelta;

		rotX = Mathf.Clamp(rotX, -clampAngle, clampAngle);

		base.transform.rotation = Quaternion.Euler(0f, rotY, 0f);
		cam.transform.rotation = Quaternion.Euler(rotX, rotY, 0f);
		base.transform.Translate(horizontal, 0f, vertical);

		if (Input.GetMouseButtonDown(0) && canShoot)
		{
			base.gameObject.SendMessage("shootPlayer");
			timer = 0f;
			count = 0;
			canShoot = false;
		}
		// count is the scaled seconds since the last shot, rounded, so with coolDownTime 1
		// shooting returns once timer passes 0.5. Slow motion stretches that wait in real time.
		if (count >= coolDownTime)
		{
			canShoot = true;
		}
		timer += Time.deltaTime;

		count = Mathf.RoundToInt(timer % 60f);
	}

	private void OnCollisionEnter()
	{
		GetComponent<Rigidbody>().ResetInertiaTensor();
	}

	private void OnTriggerEnter()
	{
		GameObject.Find("GM").SendMessage("Activate");
	}

	private void playShootSound()
	{
		source.PlayOneShot(tiro);
	}
}
