/// <summary>
/// Client -> game server RakNet messages: the packet's first byte (CellPlayerRakNetInvoker), from
/// RakNet's ID_USER_PACKET_ENUM (134) up. An input keeps the id and payload of the tick command it
/// becomes (GameNetMessageDef, CellPlayerRakNetExecer), so the server relays it as
/// [id][UInt16 player index][payload].
/// </summary>
public enum MessagePackRakNetDef
{
    CLIENT_PING = (int)GameNetMessageDef.GAME_PING,     // [Int64 time], answered by GAME_PING with it
    CLIENT_SYNC = 146,                             // [UInt32 frame][Int64 sync data][Int64 time]
    CLIENT_START = 147,
    CLIENT_PAUSE = 148,
    CLIENT_CONTINUE = 149,

    CLIENT_INPUT_MOVE = (int)GameNetMessageDef.MOVETO1,
    CLIENT_INPUT_STOP_MOVE = (int)GameNetMessageDef.STOP_MOVE,
    CLIENT_INPUT_SPELL_01 = (int)GameNetMessageDef.DOSPELL1,
    CLIENT_INPUT_SPELL_02 = (int)GameNetMessageDef.DOSPELL2,
    CLIENT_INPUT_SPELL_03 = (int)GameNetMessageDef.DOSPELL3,
    CLIENT_INPUT_ATTACK = (int)GameNetMessageDef.DOATTACK,   // sent as UInt16, read as Int16
    CLIENT_INPUT_UPGRADE = (int)GameNetMessageDef.UPGRADE,
    CLIENT_INPUT_BUY_ITEM = (int)GameNetMessageDef.BUYITEM,
    CLIENT_INPUT_SALE_ITEM = (int)GameNetMessageDef.SALEITEM,
}
