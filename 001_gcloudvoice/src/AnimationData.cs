using System.Collections.Generic;

/// <summary>
/// Animation tables of the avatars: the Animator "State" ids of the clips (0-2 persist, 3-8 are
/// one-shot clips that AnimationStateContorller resets to 0) and the clips mixed over running.
/// </summary>
public static class AnimationData
{
    public static readonly List<string> MoveMixAnims = new List<string>
    {
        AnimationDef.Attack1, AnimationDef.Attack2, AnimationDef.Attack3,
        AnimationDef.Spell1, AnimationDef.Spell2, AnimationDef.Spell3,
    };

    static readonly Dictionary<string, int> _stateIDs = new Dictionary<string, int>
    {
        { AnimationDef.Idle, 0 }, { AnimationDef.Run, 1 }, { AnimationDef.Die, 2 },
        { AnimationDef.Attack1, 3 }, { AnimationDef.Attack2, 4 }, { AnimationDef.Attack3, 5 },
        { AnimationDef.Spell1, 6 }, { AnimationDef.Spell2, 7 }, { AnimationDef.Spell3, 8 },
    };

    /// <summary>
    /// A clip with no state of its own plays as Idle.
    /// </summary>
    public static int GetStateID(string name)
    {
        int id;
        if (name != null && _stateIDs.TryGetValue(name, out id))
        {
            return id;
        }
        return 0;
    }
}
