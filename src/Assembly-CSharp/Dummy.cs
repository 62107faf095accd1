/*
 * Stationary target that, on Die, disables its collider, sleeps its body, plays Dying and reports
 * the kill to GM.
 */
using UnityEngine;

public class Dummy : MonoBehaviour
{
	public Animator anim;

	private void Start()
	{
		anim = GetComponent<Animator>();
	}

	public void Die()
	{
		base.gameObject.GetComponent<CapsuleCollider>().enabled = false;
		base.gameObject.GetComponent<Rigidbody>().Sleep();
		anim.Play("Dying", -1, 0f);
		GameObject.Find("GM").SendMessage("KillEnemy");
	}
}
