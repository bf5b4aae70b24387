/// <summary>
/// Rolls loot.Probability and, on success, creates and starts one aura aimed at a position.
/// LootMaker aims at the unit's position, makes the unit the aura's source and picks the aura by
/// the unit's relation to the player's entity: Same for friends, Special for monsters, Different
/// otherwise. AreaMaker uses SpaceLoot at the given position with no source. If the chosen aura
/// data is null, nothing is created.
/// </summary>
public static class AreaAuraMaker
{
    public static void LootMaker(GameUnit entity, SpaceLootStruct loot)
    {
        if (LogicRandom.Probability(loot.Probability))
        {
            AuraStruct auraInfo = null;

            // The friend test runs first, so a unit that is both friendly and a monster gets the
            // Same aura.
            if (entity.IsFriend(EntityManage.Instance.Player.LogicEntity))
            {
                auraInfo = loot.Same.PData;
            }
            else if(entity.IsMonster())
            {
                auraInfo = loot.Special.PData;
            } 
            else 
            {
                auraInfo = loot.Different.PData;
            }

            if (auraInfo == null) return;

            ApplyTarget target = new ApplyTarget();
            target.Init(entity.Position);
            AuraInterface aura = AuraManager.Create(entity, target, auraInfo, null, null, 0);
            aura.Start();
        }
    }

    public static void AreaMaker(ViInt3 pos, SpaceLootStruct loot)
    {
        if (LogicRandom.Probability(loot.Probability))
        {
            AuraStruct auraInfo = loot.SpaceLoot.PData;
            if (auraInfo == null) return;

            ApplyTarget target = new ApplyTarget();
            target.Init(pos);
            AuraInterface aura = AuraManager.Create(null, target, auraInfo, null, null, 0);
            aura.Start();
        }
    }
}
