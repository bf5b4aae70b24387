using System.Collections.Generic;

/// <summary>
/// An entity travels as its ID (0 for none) and is read back as the live entity of that ID, or
/// null when none is known; a list is the packed count and the IDs. Typed commands name an entity
/// by its ID and fail when no live entity of the type has it.
/// </summary>
public static class ViEntitySerialize
{
    public static void Append<TEntity>(ViOStream OS, TEntity entity) where TEntity : class, ViEntity
    {
        OS.Append((entity == null) ? 0UL : entity.ID);
    }

    public static void Append<TEntity>(ViOStream OS, List<TEntity> list) where TEntity : class, ViEntity
    {
        OS.AppendPacked(list.Count);
        for (int i = 0; i < list.Count; ++i)
        {
            Append(OS, list[i]);
        }
    }

    public static void Read<TEntity>(ViIStream IS, out TEntity entity) where TEntity : class, ViEntity
    {
        ulong ID;
        IS.Read(out ID);
        entity = ViEntityManager.Find(ID) as TEntity;
    }

    public static void Read<TEntity>(ViIStream IS, out List<TEntity> list) where TEntity : class, ViEntity
    {
        list = new List<TEntity>();
        int count;
        if (!IS.ReadPacked(out count) || count < 0 || count > IS.RemainLength)
        {
            ViDebuger.Warning("ViEntitySerialize.Read.size Error");
            return;
        }
        for (int i = 0; i < count; ++i)
        {
            TEntity entity;
            Read(IS, out entity);
            list.Add(entity);
        }
    }

    public static bool Read<TEntity>(ViStringIStream IS, out TEntity entity) where TEntity : class, ViEntity
    {
        ulong ID;
        entity = IS.Read(out ID) ? ViEntityManager.Find(ID) as TEntity : null;
        return entity != null;
    }

    public static bool Read<TEntity>(ViStringIStream IS, out List<TEntity> list) where TEntity : class, ViEntity
    {
        list = new List<TEntity>();
        int count;
        if (!IS.Read(out count) || count < 0)
        {
            return false;
        }
        for (int i = 0; i < count; ++i)
        {
            TEntity entity;
            if (!Read(IS, out entity))
            {
                return false;
            }
            list.Add(entity);
        }
        return true;
    }
}
