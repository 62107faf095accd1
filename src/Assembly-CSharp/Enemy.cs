/*
 * Enemy that turns toward the player every frame. Once its forward ray first hits the player, it
 * walks forward for good and fires at the Target-tagged object whenever its timer exceeds
 * SecondsToNextAtack. Die stops this loop and reports the kill to the GM object.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	private bool aware;

	private GameObject player;

	private GameObject target;

	public GameObject bulletEmitter;

	public GameObject bullet;

	public float BulletSpeed;

	public float rotationDamping;

	public float moveSpeed;

	private bool alive = true;

	public float SecondsToNextAtack;

	public Animator anim;

	private float timer;

	private void Start()
	{
		player = GameObject.Find("Player");
		target = GameObject.FindWithTag("Target");
		anim = GetComponent<Animator>();
	}

	private void Update()
	{
		if (alive)
		{
			lookAtPlayer();
			chase();
			timer += Time.deltaTime;
		}
	}

	private void lookAtPlayer()
	{
		Quaternion targetRotation = Quaternion.LookRotation(player.transform.position - base.transform.position);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, targetRotation, Time.deltaTime * rotationDamping);
	}

	private void chase()
	{
		// The ray only sees what is straight ahead, so awareness needs the enemy to face the
		// player with nothing between them, and aware is never reset.
		if (Physics.Raycast(base.transform.position, base.transform.forward, out var hitInfo) && hitInfo.collider.gameObject.tag == "Player")
		{
			aware = true;
			if (timer > SecondsToNextAtack)
			{
				attack();
			}
		}
		if (aware)
		{
			base.transform.Translate(Vector3.forward * Time.deltaTime * moveSpeed);
		}
	}

	private void attack()
	{
		shoot();
		timer = 0f;
	}

	private void shoot()
	{
		GameObject newBullet = Object.Instantiate(bullet, bulletEmitter.transform.position, bulletEmitter.transform.rotation);
		GameObject.Find("Player").SendMessage("playShootSound");
		// Speed grows with distance: a target 10 units away with BulletSpeed 2 gives a speed of
		// 20.
		newBullet.GetComponent<Rigidbody>().velocity = (target.transform.position - bulletEmitter.transform.position) * BulletSpeed;
		Destroy(newBullet, 10f);
	}

	public void Die()
	{
		base.gameObject.GetComponent<CapsuleCollider>().enabled = false;
		base.gameObject.GetComponent<Rigidbody>().Sleep();
		// Clearing alive halts Update, so the dying enemy stops turning, moving and shooting.
		alive = false;
		anim.Play("Dying", -1, 0f);
		GameObject.Find("GM").SendMessage("KillEnemy");
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag.Equals("Player"))
		{
		}
	}
}
