/*
 * Unity component whose public speed, rotation, axis and gravity fields are editable in the
 * Inspector.
 */
using UnityEngine;

public class CFX3_Demo_Translate : MonoBehaviour
{
	public float speed;

	public Vector3 rotation;

	public Vector3 axis;

	public bool gravity;

	private Vector3 direction;

	private void Update()
	{
	}

	private void Start()
	{
	}
}
