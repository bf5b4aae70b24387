/*
 * Record of damage the unit has taken: a count, the flags dmged, Dmgedhero, DmgedheroSpell and
 * dmgedEnemyBuilding, a building reference and a list of units. Rest resets all of them, while
 * Destory only drops the building and empties the list.
 */
using System.Collections.Generic;

/// <summary>
/// AI受伤
/// </summary>
public class AIDmged
{
    public int dmgedCount;
    public bool dmged;
    public bool Dmgedhero;
    public bool DmgedheroSpell;
    public bool dmgedEnemyBuilding;
    public GameUnit dmgedBuilding;

    public List<GameUnit> DmgedList = new List<GameUnit>();

    public void Rest()
    {
        dmgedCount = 0;
        dmged = false;
        Dmgedhero = false;
        DmgedheroSpell = false;
        dmgedEnemyBuilding = false;
        dmgedBuilding = null;
        DmgedList.Clear();
    }

    public void Destory()
    {
        dmgedBuilding = null;

        DmgedList.Clear();
    }
}
