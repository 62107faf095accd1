using UnityEngine;

public class ShootBullet : MonoBehaviour
{
	public GameObject bulletEmitter;

	public GameObject bullet;

	public GameObject aim;

	public float BulletSpeed;

	private void shootPlayer()
	{
		GameObject gameObject = Object.Instantiate(bullet, bulletEmitter.transform.transform.position, bulletEmitter.transform.rotation);
		GameObject.Find("Player").SendMessage("playShootSound");
		Rigidbody component = gameObject.GetComponent<Rigidbody>();
		component.velocity = (aim.transform.position - bulletEmitter.transform.position) * BulletSpeed;
		Destroy(gameObject, 10f);
	}
}
