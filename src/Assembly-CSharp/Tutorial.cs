using UnityEngine;

public class Tutorial : MonoBehaviour
{
	public GameObject istruction1;

	public GameObject istruction2;

	private void Activate()
	{
		istruction1.SetActive(value: false);
		istruction2.SetActive(value: true);
	}

	private void Activate1()
	{
		istruction2.SetActive(value: false);
	}
}
