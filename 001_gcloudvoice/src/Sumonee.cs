/// <summary>
/// 召唤物
/// </summary>
public class Sumonee : GameUnit
{
    private GameUnit _ownEntity;
    public Sumonee()
    { }

    /// <summary>
    /// 进入场景
    /// </summary>
    /// <param name="space"></param>
    public override void OnEnterSpace (ViSpace space)
    {
        base.OnEnterSpace(space);
    }

    /// <summary>
    /// 离开场景
    /// </summary>
    /// <param name="space"></param>
    public override void OnLeaveSpace(ViSpace space)
    {
        base.OnLeaveSpace(space);
    }

    //进入死亡状态
    public override void OnEnterDeathState()
    {
        // On death, the summon removes itself from its owner's followers when it has an owner,
        // then is removed from EntityManage by ID. The base death handler is not called.
        if (_ownEntity != null)
            _ownEntity.DelFollower(this);

        EntityManage.Instance.DelEntity(ID);
    }

    /// <summary>
    /// Without an owner set here, death skips the follower removal.
    /// </summary>
    public void SetOwnEntity(GameUnit ownEntity)
    {
        _ownEntity = ownEntity;
    }

    public GameUnit GetOwnEntity()
    {
        return _ownEntity;
    }
}
