/*
 * Unity component holding an Inspector-assigned GameObject list and a screen position.
 */
using UnityEngine;

public class EnableDisableObjects : MonoBehaviour
{
	[SerializeField]
	private GameObject[] _gameObjects;

	[SerializeField]
	private Vector2 _screenPos;
}
