/// <summary>
/// An enum with no members, so only the default value zero exists.
/// </summary>
public enum BloodType
{
}
