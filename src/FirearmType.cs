/// <summary>
/// Saved by number (the thrown-weapon damage key ends in (int)ThrowWeapon), so keep the order.
/// </summary>
public enum FirearmType
{
	NoneWeapon,
	RifleWeapon,
	GrenadeWeapon,
	MinigunWeapon,
	ThrowWeapon
}
