/// <summary>
/// Game (cell) message ids, on three links:
/// - the local pipe (LocalCellGame, LocalCellPlayer, LocalCellReplay) sends them as the UInt16
///   function id of a server message: the creates are entity enters, the others CellGame methods
///   (CellGameClientMethod), with the same layout the execers read;
/// - RakNet: the packet's first byte, from RakNet's ID_USER_PACKET_ENUM (134) up;
/// - inside a GAME_TICK packet each player command is [byte id][UInt16 player index][payload]
///   (CellPlayerRakNetExecer); the byte 135 (GAME_TICK) ends the commands (FrameSynchr).
/// </summary>
public enum GameNetMessageDef
{
    // local pipe: [UInt64 entity id][UInt32 pack id][properties]
    CREATE_PLAYER = ViRPCExecerManager.SELF_ENTITY_ENTER,
    CREATE_GAME = ViRPCExecerManager.SELF_ENTITY_ENTER,

    // local pipe CellGame methods: [UInt32 pack id][arguments]; also tick commands of one player
    GAME_READY = (int)CellGameClientMethod.METHOD_0_OnReady,
    GAME_START = (int)CellGameClientMethod.METHOD_1_OnStart,           // [UInt32 frame]
    GAME_SYNC = (int)CellGameClientMethod.METHOD_2_OnTick,             // [UInt32 frame]
    SYNC_INPUT = (int)CellGameClientMethod.METHOD_3_OnTick,            // [UInt32 frame][commands]
    GAME_PAUSE = (int)CellGameClientMethod.METHOD_4_OnPause,
    GAME_CONTINUE = (int)CellGameClientMethod.METHOD_5_OnContinue,
    GAME_END = (int)CellGameClientMethod.METHOD_6_OnEnd,

    // RakNet
    GAME_LOGIN = 134,    // client -> server: [UInt64 cell player id]
    GAME_TICK = 135,     // server -> client: [UInt32 frame][commands]
    GAME_PING = 136,     // server -> client: [Int64 client time]

    // tick commands from the player inputs (MessagePackRakNetDef.CLIENT_INPUT_*)
    MOVETO1 = 137,       // [Int16 dir]
    STOP_MOVE = 138,
    DOSPELL1 = 139,      // [Int16 idx]
    DOSPELL2 = 140,      // [Int16 idx][Int32 dir]
    DOSPELL3 = 141,      // [Int16 idx][Int32 x][Int32 z]
    DOATTACK = 142,      // [Int16 idx]
    UPGRADE = 143,       // [Int16 idx]
    BUYITEM = 144,       // [Int32 item id]
    SALEITEM = 145,      // [Int16 idx]
}
