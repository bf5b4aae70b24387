/*
 * Guild level record that holds only a member count.
 */
using UnityEngine;

public class GuildLevelStruct : ViSealedData
{
    public int MemberCount;
}
