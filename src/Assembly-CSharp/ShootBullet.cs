/*
 * Spawns a bullet at the emitter aimed at the aim object, plays the player's shot sound and
 * destroys the bullet after ten seconds. Its speed grows with the emitter-to-aim distance.
 */
using UnityEngine;

public class ShootBullet : MonoBehaviour
{
	public GameObject bulletEmitter;

	public GameObject bullet;

	public GameObject aim;

	public float BulletSpeed;

	private void shootPlayer()
	{
		GameObject newBullet = Object.Instantiate(bullet, bulletEmitter.transform.position, bulletEmitter.transform.rotation);
		GameObject.Find("Player").SendMessage("playShootSound");
		newBullet.GetComponent<Rigidbody>().velocity = (aim.transform.position - bulletEmitter.transform.position) * BulletSpeed;
		Destroy(newBullet, 10f);
	}
}
