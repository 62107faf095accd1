/*
 * Singleton set in Awake that recomputes myDelta every frame and myFixedDelta every physics step
 * from Unity's deltas times its public myTimeScale.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
	public static TimeManager instance;

	public float myDelta;

	public float myFixedDelta;

	public float myTimeScale;

	public static TimeManager GetInstance()
	{
		return instance;
	}

	private void Awake()
	{
		instance = this;
	}

	private void FixedUpdate()
	{
		myFixedDelta = Time.fixedDeltaTime * myTimeScale;
	}

	private void Update()
	{
		myDelta = Time.deltaTime * myTimeScale;
	}
}
