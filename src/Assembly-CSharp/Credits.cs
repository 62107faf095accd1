/*
 * Frees the mouse cursor on start, undoing Player's lock.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
	private void Start()
	{
		Cursor.lockState = CursorLockMode.None;
	}
}
