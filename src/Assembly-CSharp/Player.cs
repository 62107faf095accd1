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
		float num = Input.GetAxisRaw("Vertical") * speed;
		float num2 = Input.GetAxisRaw("Horizontal") * speed;
		float axisRaw = Input.GetAxisRaw("Mouse X");
		float num3 = 0f - Input.GetAxisRaw("Mouse Y");

		if(num != 0 || num2 != 0){
			slowDownFactor = 1f;
			source.pitch = 1f;
		}
		else{
			slowDownFactor = 0.05f;
			source.pitch = 0.11f;
		}

		Time.timeScale = slowDownFactor;
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
		myTimeScale = 1f / slowDownFactor;
		myDelta = Time.deltaTime * myTimeScale;
		num *= myDelta;
		num2 *= myDelta;
		rotY += axisRaw * mouseSensitivity * myDelta;
		rotX += num3 * mouseSensitivity * myDelta;

		rotX = Mathf.Clamp(rotX, 0f - clampAngle, clampAngle);

		Quaternion quaternion = Quaternion.Euler(0f, rotY, 0f);
		Quaternion quaternion2 = Quaternion.Euler(rotX, rotY, 0f);
		base.transform.rotation = quaternion; 
		cam.transform.rotation =  quaternion2;
		base.transform.Translate(num2, 0f, num);

		if (Input.GetMouseButtonDown(0) && canShoot)
		{
			base.gameObject.SendMessage("shootPlayer");
			timer = 0f;
			count = 0;
			canShoot = false;
		}
		if (count >= coolDownTime)
		{
			canShoot = true;
		}
		timer += Time.deltaTime;

		count = Mathf.RoundToInt(timer % 60f);
	}

	private void OnCollisionEnter()
	{
		Rigidbody component = base.gameObject.GetComponent<Rigidbody>();
		component.ResetInertiaTensor();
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
