/*
 * Unity component that exposes a speed and a center Transform; it defines no behavior of its own.
 */
using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances share this one flag.
	/// </summary>
	public static bool rotating;

	public float speed;

	public Transform rotationCenter;
}
