using System.Linq;
using UnityEngine;

/// <summary>
/// The stickman's weapons; only the one of the chosen type is shown.
/// </summary>
public class StickmanWeaponsView : MonoBehaviour
{
	[SerializeField]
	private WeaponFiring[] _weapons;

	public FirearmType ResourceType { get; private set; }

	public void Init(FirearmType type)
	{
		this.ResourceType = type;
		foreach (WeaponFiring weapon in this._weapons)
		{
			weapon.gameObject.SetActive(weapon.WeaponType == type);
		}
	}

	/// <summary>
	/// True when a weapon of the chosen type is held.
	/// </summary>
	public bool IsAvialable()
	{
		return this._weapons.Any(weapon => weapon.WeaponType == this.ResourceType);
	}
}
