/*
 * Unity calls OnTriggerEnter here when another collider enters this object's trigger collider.
 */
using UnityEngine;

public class GameRestartTrigger : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
	}
}
