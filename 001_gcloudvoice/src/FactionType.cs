/// <summary>
/// Faction of an NPC birth position, read from the config table as a number (GameUnit.Faction);
/// the tree names no member.
/// </summary>
public enum FactionType
{
}
