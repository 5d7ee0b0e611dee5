using UnityEngine;

/// <summary>
/// The stickman's sounds are heard only while the enemy is visible.
/// </summary>
public class StickmanSounds : MonoBehaviour
{
	public bool IsEnemyVisible { get; private set; }

	public void Init()
	{
		this.SetEnemyVisible(true);
	}

	public void SetEnemyVisible(bool visible)
	{
		this.IsEnemyVisible = visible;
	}
}
