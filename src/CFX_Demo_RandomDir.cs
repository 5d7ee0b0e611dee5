/*
 * Unity component that stores two public vectors, min and max; it defines no behavior of its own.
 */
using UnityEngine;

public class CFX_Demo_RandomDir : MonoBehaviour
{
	public Vector3 min;

	public Vector3 max;
}
