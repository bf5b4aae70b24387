/// <summary>
/// Kind of state a unit is in, as scripts read and set it through GameUnit.EntityStateType.
/// The tree names no member; the value is whatever a script stores.
/// </summary>
public enum EntityStateType
{
}
