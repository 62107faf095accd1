/*
 * Entering this trigger sends Activate1 to the object named GM.
 */
using UnityEngine;

public class Text3D : MonoBehaviour
{
	private void OnTriggerEnter()
	{
		GameObject.Find("GM").SendMessage("Activate1");
	}
}
