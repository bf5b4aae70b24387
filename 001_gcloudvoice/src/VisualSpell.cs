/*
 * Spell display settings: effect names and ranges for caster and focus, and how the spell chooses
 * its position and distance.
 */
using UnityEngine;
using UnityEngine.Events;

using vnxb;

public struct VisualSpellAssisstant
{
        public int CasterRange;
        public string CasterEffect;

        public int FocusRange;
        public string FocusEffect;

        public ViEnum32<BoolValue> AttachFocus;
};
public struct VisualSpellSelector
{
    public int Reserve_1;

    public ViEnum32<SpellPositionSelectMask> Position ;
    public ViEnum32<SpellPositionDistanceMask> Distance ;
};
