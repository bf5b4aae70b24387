/// <summary>
/// Base for UI hero and skin entries: ID, location mask, name and icon from an avatar or hero
/// record; IsOwn and IsSkin return false unless overridden.
/// </summary>
public class UIBaseHeroStruct
{
    public uint ID;
    public int LocationMask;
    public string Name;
    public string Icon;

    public UIBaseHeroStruct(ref AvatarStruct info)
    {
        ID = (uint)info.ID;
        Name = info.Name;
        Icon = info.SkinIcon;
        // ID / 10 * 10 drops the last digit, so avatar 1023 reads its mask from entity 1020; a
        // missing entity gives a mask of 0.
        EntityStruct baseEntity = ViSealedDB<EntityStruct>.Data(ID / 10 * 10);
        if (baseEntity == null)
        {
            LocationMask = 0;
        }
        else
        {
            LocationMask = baseEntity.EntityInfo.Data.LocationAttachMask;
        }
    }
    public UIBaseHeroStruct(ref HeroStruct info)
    {
        ID = (uint)info.HeroFKey;
        LocationMask = info.HeroFKey.Data.EntityInfo.Data.LocationAttachMask;
        Name = info.HeroFKey.Data.Name;
        Icon = info.HeroFKey.Data.EntityInfo.Data.Icon;
    }

    public virtual bool IsOwn()
    {
        return false;
    }
    public virtual bool IsSkin()
    {
        return false;
    }
}
