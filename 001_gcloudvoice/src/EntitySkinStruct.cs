/*
 * Hero skin record holding up to ten avatar keys, with Count derived from them by Format.
 */
using UnityEngine;

public class EntitySkinStruct : ViSealedData
{
    public static readonly uint SKIN_MAX = 10;
    public int Count;
    public ViStaticArray<ViForeignKeyStruct<AvatarStruct>> HeroSkins = new ViStaticArray<ViForeignKeyStruct<AvatarStruct>>(SKIN_MAX);

    public override void Format()
    {
        // Count is rebuilt as the number of non-zero keys, so keys 3,0,7 give 2 even though a gap
        // precedes the second skin.
        Count = 0;
        for (int i = 0; i < SKIN_MAX; i++)
        {
            if (HeroSkins[i].Value != 0)
                Count++;
        }

    }
}
