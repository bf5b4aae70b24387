/// <summary>
/// Integer ids for sound playback. The first two enums set how a new sound treats ones already
/// playing and which channel it belongs to. The EBank enums list clip names per bank. The same name
/// can carry a different number in each bank: MUS_51_DarkmoonFaire_MerryGoRound_01 is 0 in both
/// music banks, 5 in Global_UI_Global, 2 in Global_UI_Lobby and 1 in Level_UI_Battle. So an id only
/// means something together with its enum type.
/// </summary>
public enum SoundOnEventType
{
    Play_StopOther = 0,
    Play_Append,
}

public enum SoundPlayType
{
    UI = 0,
    BGM,
    LowerBGM,
    Skill,
}

namespace EBank
{
    /// <summary>
    /// Values run from 0 in declaration order, so inserting an entry renumbers every entry after
    /// it.
    /// </summary>
    public enum Battle_YaSe
    {
        AntiHoly = 0,
        AntiMagicShellImpact,
        Arcane_Form_Precast,
        ArcaneMissileImpact1c,
        ArcaneExplosion,
        ArcaneMissileImpact1a,
        ArcaneMissileImpact1b,
        AnveenaPrisonLoop,
        AstralRecall,
        AspectofTheSnake,
        ArmorKitBuffSound,
        AspectofTheMonkey,
        AspectofThePack,
        AspectofTheCheeta,
        AspectofTheHawk,
        arcanepower_state_chest,
        AspectofTheBeast,
        AspectofTheWolf,
    }

    public enum Global_Music_Battle
    {
        MUS_51_DarkmoonFaire_MerryGoRound_01 = 0,
    }

    public enum Global_Music_Lobby
    {
        MUS_51_DarkmoonFaire_MerryGoRound_01 = 0,
    }

    public enum Global_UI_Global
    {
        mDeathImpactColossalStoneA = 0,
        mDeathImpactColossalSnowA,
        mDeathImpactColossalWoodA,
        mDeathImpactColossalGrassA,
        mDeathImpactColossalDirtA,
        MUS_51_DarkmoonFaire_MerryGoRound_01,
    }

    public enum Global_UI_Lobby
    {
        mDeathImpactColossalWoodA = 0,
        mDeathImpactColossalDirtA,
        MUS_51_DarkmoonFaire_MerryGoRound_01,
    }

    public enum Level_UI_Battle
    {
        mDeathImpactColossalSnowA = 0,
        MUS_51_DarkmoonFaire_MerryGoRound_01,
        mDeathImpactColossalWoodA,
    }
}
