using UnityEngine;

public class BulletDetector : MonoBehaviour
{
	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag.Equals("Enemy"))
		{
			col.gameObject.SendMessage("Die");
			Destroy(base.gameObject);
		}
		else
		{
			// A miss leaves the bullet in the scene one more second before removal.
			Destroy(base.gameObject, 1f);
		}
	}
}
