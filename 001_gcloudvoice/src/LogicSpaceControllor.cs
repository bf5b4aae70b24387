/*
 * Space controller used off the client: every lifecycle and update override is empty, and nav data
 * and hit effects come back as null, so callers must accept null results.
 */
using UnityEngine;


public class LogicSpaceControllor : SpaceControllor
{
    public LogicSpaceControllor() : base() { }

    public byte[] GetNavDataByFile(string path, string file)
    {
        return null;
    }

    override public void CreateSpace(GameInitData data)
    {
    }

    override public void OnLogicStart()
    {
    }
    override public void OnLogicEnd(int winFaction)
    {
    }
    override public void OnVisualUpdate(int deltaTime)
    {
    }
    override public void OnLogicUpdate(int deltaTime)
    {
    }
    override public void OnLateUpdate(float deltaTime)
    {
    }

    override public EffectInterface CreateHitEffect(int ID, ViProvider<ViInt3> posProvider)
    {
        return null;
    }
};
