using UnityEngine;

namespace Core
{
	public static class TransformExtensions
	{
		/// <summary>
		/// No transform counts as dead; an enemy is dead once its dead flag is set; anything else
		/// is alive.
		/// </summary>
		public static bool IsDead(this Transform transform)
		{
			if (transform == null)
			{
				return true;
			}
			EnemyBase enemy = transform.GetComponent<EnemyBase>();
			return enemy != null && enemy.IsDead;
		}
	}
}
