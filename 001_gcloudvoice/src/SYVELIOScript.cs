/*
 * Sets up the client RPC layer. Start registers a creator of RPC executers for 15 configured
 * entity types, installs append, read and string-read serializer delegates for 17 types, then
 * starts a command invoker for those 17 types. The registrations go into static members
 * (ViEntityType.Register and the static fields of ViSerializer<T>), so they apply for the whole
 * process. End has an empty body and undoes none of them.
 */
using System.Net.Sockets;
using System.IO;

public class SYVELIOVersion{
	/// <summary>
	/// Because the value is static readonly rather than const, other assemblies read it at run time
	/// instead of compiling it into their own code.
	/// </summary>
	public static readonly ulong ID = 149095976800;
}

public static class SYVELIOScript{
	public static void Start()
	{	ViEntityType.Register(Config.ACCOUNT_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(AccountClientExecer.Create));
		ViEntityType.Register(Config.PLAYER_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(PlayerClientExecer.Create));
		ViEntityType.Register(Config.GLOBAL_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(GlobalClientExecer.Create));
		ViEntityType.Register(Config.GAMERECORD_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(GameRecordClientExecer.Create));
		ViEntityType.Register(Config.PLAYERMAILBOX_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(PlayerMailboxClientExecer.Create));
		ViEntityType.Register(Config.PLAYERGUILD_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(PlayerGuildClientExecer.Create));
		ViEntityType.Register(Config.PLAYERFRIENDLIST_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(PlayerFriendListClientExecer.Create));
		ViEntityType.Register(Config.PLAYEROFFLINEBOX_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(PlayerOfflineBoxClientExecer.Create));
		ViEntityType.Register(Config.PVPSPACEMANAGER_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(PVPSpaceManagerClientExecer.Create));
		ViEntityType.Register(Config.PARTYMATCH_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(PartyMatchClientExecer.Create));
		ViEntityType.Register(Config.GAMEROOM_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(GameRoomClientExecer.Create));
		ViEntityType.Register(Config.CELLPLAYER_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(CellPlayerClientExecer.Create));
		ViEntityType.Register(Config.CELLGAME_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(CellGameClientExecer.Create));
		ViEntityType.Register(Config.CELLRECORD_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(CellRecordClientExecer.Create));
		ViEntityType.Register(Config.GUILD_ENTITY_TYPE , new ViEntityType.CreateRPCExecer(GuildClientExecer.Create));
		// Each closed ViSerializer<T> has its own static fields. ReadExec and ReadStringExec are
		// both given a method group named Read, and the compiler binds each one to the overload
		// that matches that delegate's signature.
		ViSerializer<Account>.AppendExec		= AccountSerializer.Append;
		ViSerializer<Account>.ReadExec			= AccountSerializer.Read;
		ViSerializer<Account>.ReadStringExec	= AccountSerializer.Read;
		ViSerializer<Player>.AppendExec		= PlayerSerializer.Append;
		ViSerializer<Player>.ReadExec			= PlayerSerializer.Read;
		ViSerializer<Player>.ReadStringExec	= PlayerSerializer.Read;
		ViSerializer<Global>.AppendExec		= GlobalSerializer.Append;
		ViSerializer<Global>.ReadExec			= GlobalSerializer.Read;
		ViSerializer<Global>.ReadStringExec	= GlobalSerializer.Read;
		ViSerializer<GameRecord>.AppendExec		= GameRecordSerializer.Append;
		ViSerializer<GameRecord>.ReadExec			= GameRecordSerializer.Read;
		ViSerializer<GameRecord>.ReadStringExec	= GameRecordSerializer.Read;
		// PlayerComponent gets serializers and a command invoker but no entity-type registration
		// in Start.
		ViSerializer<PlayerComponent>.AppendExec		= PlayerComponentSerializer.Append;
		ViSerializer<PlayerComponent>.ReadExec			= PlayerComponentSerializer.Read;
		ViSerializer<PlayerComponent>.ReadStringExec	= PlayerComponentSerializer.Read;
		ViSerializer<PlayerMailbox>.AppendExec		= PlayerMailboxSerializer.Append;
		ViSerializer<PlayerMailbox>.ReadExec			= PlayerMailboxSerializer.Read;
		ViSerializer<PlayerMailbox>.ReadStringExec	= PlayerMailboxSerializer.Read;
		ViSerializer<PlayerGuild>.AppendExec		= PlayerGuildSerializer.Append;
		ViSerializer<PlayerGuild>.ReadExec			= PlayerGuildSerializer.Read;
		ViSerializer<PlayerGuild>.ReadStringExec	= PlayerGuildSerializer.Read;
		ViSerializer<PlayerFriendList>.AppendExec		= PlayerFriendListSerializer.Append;
		ViSerializer<PlayerFriendList>.ReadExec			= PlayerFriendListSerializer.Read;
		ViSerializer<PlayerFriendList>.ReadStringExec	= PlayerFriendListSerializer.Read;
		ViSerializer<PlayerOfflineBox>.AppendExec		= PlayerOfflineBoxSerializer.Append;
		ViSerializer<PlayerOfflineBox>.ReadExec			= PlayerOfflineBoxSerializer.Read;
		ViSerializer<PlayerOfflineBox>.ReadStringExec	= PlayerOfflineBoxSerializer.Read;
		// PartyInterface, like PlayerComponent, is serialized and gets an invoker but is not
		// registered as an entity type.
		ViSerializer<PartyInterface>.AppendExec		= PartyInterfaceSerializer.Append;
		ViSerializer<PartyInterface>.ReadExec			= PartyInterfaceSerializer.Read;
		ViSerializer<PartyInterface>.ReadStringExec	= PartyInterfaceSerializer.Read;
		ViSerializer<PVPSpaceManager>.AppendExec		= PVPSpaceManagerSerializer.Append;
		ViSerializer<PVPSpaceManager>.ReadExec			= PVPSpaceManagerSerializer.Read;
		ViSerializer<PVPSpaceManager>.ReadStringExec	= PVPSpaceManagerSerializer.Read;
		ViSerializer<PartyMatch>.AppendExec		= PartyMatchSerializer.Append;
		ViSerializer<PartyMatch>.ReadExec			= PartyMatchSerializer.Read;
		ViSerializer<PartyMatch>.ReadStringExec	= PartyMatchSerializer.Read;
		ViSerializer<GameRoom>.AppendExec		= GameRoomSerializer.Append;
		ViSerializer<GameRoom>.ReadExec			= GameRoomSerializer.Read;
		ViSerializer<GameRoom>.ReadStringExec	= GameRoomSerializer.Read;
		ViSerializer<CellPlayer>.AppendExec		= CellPlayerSerializer.Append;
		ViSerializer<CellPlayer>.ReadExec			= CellPlayerSerializer.Read;
		ViSerializer<CellPlayer>.ReadStringExec	= CellPlayerSerializer.Read;
		ViSerializer<CellGame>.AppendExec		= CellGameSerializer.Append;
		ViSerializer<CellGame>.ReadExec			= CellGameSerializer.Read;
		ViSerializer<CellGame>.ReadStringExec	= CellGameSerializer.Read;
		ViSerializer<CellRecord>.AppendExec		= CellRecordSerializer.Append;
		ViSerializer<CellRecord>.ReadExec			= CellRecordSerializer.Read;
		ViSerializer<CellRecord>.ReadStringExec	= CellRecordSerializer.Read;
		ViSerializer<Guild>.AppendExec		= GuildSerializer.Append;
		ViSerializer<Guild>.ReadExec			= GuildSerializer.Read;
		ViSerializer<Guild>.ReadStringExec	= GuildSerializer.Read;
		// The invokers start only after every executer creator and serializer set above has been
		// installed.
		AccountCommandInvoker.Start();
		PlayerCommandInvoker.Start();
		GlobalCommandInvoker.Start();
		GameRecordCommandInvoker.Start();
		PlayerComponentCommandInvoker.Start();
		PlayerMailboxCommandInvoker.Start();
		PlayerGuildCommandInvoker.Start();
		PlayerFriendListCommandInvoker.Start();
		PlayerOfflineBoxCommandInvoker.Start();
		PartyInterfaceCommandInvoker.Start();
		PVPSpaceManagerCommandInvoker.Start();
		PartyMatchCommandInvoker.Start();
		GameRoomCommandInvoker.Start();
		CellPlayerCommandInvoker.Start();
		CellGameCommandInvoker.Start();
		CellRecordCommandInvoker.Start();
		GuildCommandInvoker.Start();
	}
	/// <summary>
	/// Has an empty body; nothing registered by Start is removed.
	/// </summary>
	public static void End(){
	}
}
