/*
 * Reports a player hit to GM only if the bullet has touched nothing else first.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour
{
	private bool canKill = true;

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag.Equals("Player") && canKill)
		{
			GameObject.Find("GM").SendMessage("KillPlayer");
		}
		else
		{
			canKill = false;
		}
	}
}
