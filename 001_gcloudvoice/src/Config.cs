/// <summary>
/// Entity type ids of the server entities: the top byte of an entity ID, for which SYVELIOScript
/// registers each entity's client execer. Account is 0, the type the login message is sent as.
/// </summary>
public static class Config
{
    public const byte ACCOUNT_ENTITY_TYPE = 0;
    public const byte PLAYER_ENTITY_TYPE = 1;
    public const byte GLOBAL_ENTITY_TYPE = 2;
    public const byte GAMERECORD_ENTITY_TYPE = 3;
    public const byte PLAYERMAILBOX_ENTITY_TYPE = 4;
    public const byte PLAYERGUILD_ENTITY_TYPE = 5;
    public const byte PLAYERFRIENDLIST_ENTITY_TYPE = 6;
    public const byte PLAYEROFFLINEBOX_ENTITY_TYPE = 7;
    public const byte PVPSPACEMANAGER_ENTITY_TYPE = 8;
    public const byte PARTYMATCH_ENTITY_TYPE = 9;
    public const byte GAMEROOM_ENTITY_TYPE = 10;
    public const byte CELLPLAYER_ENTITY_TYPE = 11;
    public const byte CELLGAME_ENTITY_TYPE = 12;
    public const byte CELLRECORD_ENTITY_TYPE = 13;
    public const byte GUILD_ENTITY_TYPE = 14;
}
