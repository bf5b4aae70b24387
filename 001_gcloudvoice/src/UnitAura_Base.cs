/*
 * Plain unit aura using only UnitAura's conditions, channels, visual, state mask and dispels.
 */
using UnityEngine;

public class UnitAura_Base : UnitAura
{
    public UnitAura_Base()
        : base()
    {
        
    }
}
