/*
 * Activate swaps the first instruction for the second, and Activate1 hides the second.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public GameObject istruction1;

	public GameObject istruction2;

	private void Activate()
	{
		istruction1.SetActive(false);
		istruction2.SetActive(true);
	}

	private void Activate1()
	{
		istruction2.SetActive(false);
	}
}
