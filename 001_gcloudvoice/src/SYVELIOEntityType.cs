/// <summary>
/// Entity types of the game server's entities that a local game or replay makes itself
/// (EntityIDMaker puts the value in the top byte of the ID, where the execer is looked up).
/// </summary>
public enum SYVELIOEntityType
{
    SYVELIOEntityTypePlayer = Config.CELLPLAYER_ENTITY_TYPE,
    SYVELIOEntityTypeGame = Config.CELLGAME_ENTITY_TYPE,
}
