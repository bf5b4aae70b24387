using System;
using System.Collections.Generic;

/// <summary>
/// Reads the messages of one server link and dispatches them. Every message starts with
/// [u32 space ID][u16 function ID]; the space ID names the server space that sent it (one per
/// link here, so it is not used). Function IDs below SYSTEM_BEGIN are methods of an entity and
/// go on as [u32 pack ID][arguments] to that entity's execer. The others are system messages,
/// laid out as noted at each constant. An entering entity is made by the execer that
/// ViEntityType registered for the top byte of its ID.
/// </summary>
public class ViRPCExecerManager
{
	public const ushort SYSTEM_BEGIN = 60000;
	public const ushort SELF_ENTITY_ENTER = 60000;      // [u64 ID][u32 pack ID][properties]
	public const ushort OTHER_ENTITY_ENTER = 60001;     // [u64 ID][u32 pack ID][properties]
	public const ushort ENTITY_LEAVE = 60002;           // [u32 pack ID]
	public const ushort ENTITY_PROPERTY_UPDATE = 60003; // [u32 pack ID][u8 channel][update]
	public const ushort ENTITY_ACK = 60004;             // [u32 pack ID][u16 method]
	public const ushort ENTITY_RPC_RESULT = 60005;      // [u32 pack ID][u32 result ID][result]
	public const ushort EXEC_BUSY = 60006;              // [u16 method]
	public const ushort SELF_MESSAGE = 60007;           // [u16 message ID][u64 types][parameters]
	public const ushort LOGIN_RESULT = 60008;           // [u8 result][string note]
	public const ushort RECONNECT = 60010;              // [string ip][i32 port]
	public const ushort GAME_START = 60011;             // [i64 time since 1970][i64 accumulated time]
	public const ushort GAME_TIME = 60012;              // [i64 accumulated time]
	public const ushort PING = 60013;                   // [i64 time]
	public const ushort LICENCE = 60014;                // [u8 count][count licence bytes]

	public delegate void DeleExecer(ViRPCExecer execer);
	public delegate void DeleSystemMessage(UInt16 funcID, ViIStream IS);
	public delegate void DeleLoginResult(byte result, string note);
	public delegate void DeleSelfMessage(UInt16 msgID, UInt64 types, ViIStream IS);
	public delegate void DeleExecBusy(UInt16 funcID);
	public delegate void DeleGameStart(Int64 time1970, Int64 timeAccumulate);
	public delegate void DeleGameTime(Int64 timeAccumulate);
	public delegate void DelePing(Int64 time);
	public delegate void DeleReconnect(string ip, int port);

	public DeleExecer OnSelfCreatedExecer;
	public DeleExecer OnEntityEnterExecer;
	public DeleExecer OnEntityLeaveExecer;
	public DeleSystemMessage SystemMessageExecer;
	public DeleLoginResult OnLoginResult;
	public DeleSelfMessage OnSelfMessageExecer;
	public DeleExecBusy OnExecBusyExecer;
	public DeleGameStart OnGameStartExecer;
	public DeleGameTime OnGameTimeExecer;
	public DelePing OnPing;
	public DeleReconnect OnReconnect;

	/// <summary>
	/// Property channels this client receives for its own entities and for the others.
	/// </summary>
	public ushort SELF_PROPERTY_MASK;
	public ushort OTHER_PROPERTY_MASK;

	private bool _endEntitiesOnEnd;
	private ViRPCLicence _licence = new ViRPCLicence();
	private ViEntityManager _entityManager = new ViEntityManager();
	private Dictionary<uint, ViRPCExecer> _execers = new Dictionary<uint, ViRPCExecer>();

	/// <param name="endEntitiesOnEnd">End also ends every entity of the link.</param>
	public ViRPCExecerManager(bool endEntitiesOnEnd)
	{
		_endEntitiesOnEnd = endEntitiesOnEnd;
	}

	/// <summary>
	/// Calls go out without licence bytes (links that do not hand them out).
	/// </summary>
	public bool IgnoreLicence
	{
		set { _licence.Ignore = value; }
	}

	public void Start(ViNet net)
	{
		_entityManager.SetNet(net, _licence);
	}

	public void End()
	{
		if (_endEntitiesOnEnd)
		{
			List<ViRPCExecer> execers = new List<ViRPCExecer>(_execers.Values);
			_execers.Clear();
			foreach (ViRPCExecer execer in execers)
			{
				execer.End(_entityManager);
			}
		}
		_licence.Clear();
		_entityManager.SetNet(null, _licence);
	}

	public ViRPCExecer GetExecer(uint PackID)
	{
		ViRPCExecer execer;
		_execers.TryGetValue(PackID, out execer);
		return execer;
	}

	public void OnMessage(ViIStream IS)
	{
		UInt32 spaceID;
		IS.Read(out spaceID);
		UInt16 funcID;
		IS.Read(out funcID);
		if (funcID < SYSTEM_BEGIN)
		{
			ViRPCExecer execer = _ReadExecer(IS);
			if (execer != null)
			{
				execer.OnMessage(funcID, IS);
			}
			return;
		}
		switch (funcID)
		{
			case SELF_ENTITY_ENTER:
				_OnEntityEnter(IS, SELF_PROPERTY_MASK, OnSelfCreatedExecer);
				break;
			case OTHER_ENTITY_ENTER:
				_OnEntityEnter(IS, OTHER_PROPERTY_MASK, OnEntityEnterExecer);
				break;
			case ENTITY_LEAVE:
				_OnEntityLeave(IS);
				break;
			case ENTITY_PROPERTY_UPDATE:
				{
					ViRPCExecer execer = _ReadExecer(IS);
					byte channel;
					IS.Read(out channel);
					if (execer != null)
					{
						execer.OnPropertyUpdateStart(channel);
						execer.OnPropertyUpdate(channel, IS);
						execer.OnPropertyUpdateEnd(channel);
					}
				}
				break;
			case ENTITY_ACK:
				{
					ViRPCExecer execer = _ReadExecer(IS);
					UInt16 method;
					IS.Read(out method);
					if (execer != null && execer.Entity != null)
					{
						execer.Entity.RPC.ACK.Ack(method);
					}
				}
				break;
			case ENTITY_RPC_RESULT:
				{
					ViRPCExecer execer = _ReadExecer(IS);
					UInt32 resultID;
					IS.Read(out resultID);
					if (execer != null && execer.Entity != null)
					{
						execer.Entity.RPC.ResultDistributor.OnResult(resultID, IS);
					}
				}
				break;
			case EXEC_BUSY:
				{
					UInt16 method;
					IS.Read(out method);
					if (OnExecBusyExecer != null)
					{
						OnExecBusyExecer(method);
					}
				}
				break;
			case SELF_MESSAGE:
				{
					UInt16 msgID;
					IS.Read(out msgID);
					UInt64 types;
					IS.Read(out types);
					if (OnSelfMessageExecer != null)
					{
						OnSelfMessageExecer(msgID, types, IS);
					}
				}
				break;
			case LOGIN_RESULT:
				{
					byte result;
					IS.Read(out result);
					string note;
					IS.Read(out note);
					if (OnLoginResult != null)
					{
						OnLoginResult(result, note);
					}
				}
				break;
			case RECONNECT:
				{
					string ip;
					IS.Read(out ip);
					Int32 port;
					IS.Read(out port);
					if (OnReconnect != null)
					{
						OnReconnect(ip, port);
					}
				}
				break;
			case GAME_START:
				{
					Int64 time1970;
					IS.Read(out time1970);
					Int64 timeAccumulate;
					IS.Read(out timeAccumulate);
					if (OnGameStartExecer != null)
					{
						OnGameStartExecer(time1970, timeAccumulate);
					}
				}
				break;
			case GAME_TIME:
				{
					Int64 timeAccumulate;
					IS.Read(out timeAccumulate);
					if (OnGameTimeExecer != null)
					{
						OnGameTimeExecer(timeAccumulate);
					}
				}
				break;
			case PING:
				{
					Int64 time;
					IS.Read(out time);
					if (OnPing != null)
					{
						OnPing(time);
					}
				}
				break;
			case LICENCE:
				{
					byte count;
					IS.Read(out count);
					List<byte> list = new List<byte>(count);
					for (int i = 0; i < count; ++i)
					{
						byte licence;
						IS.Read(out licence);
						list.Add(licence);
					}
					_licence.Add(list);
				}
				break;
			default:
				if (SystemMessageExecer != null)
				{
					SystemMessageExecer(funcID, IS);
				}
				break;
		}
	}

	private ViRPCExecer _ReadExecer(ViIStream IS)
	{
		UInt32 packID;
		IS.Read(out packID);
		ViRPCExecer execer = GetExecer(packID);
		if (execer == null)
		{
			ViDebuger.Warning("ViRPCExecerManager: no entity with pack ID " + packID);
		}
		return execer;
	}

	private void _OnEntityEnter(ViIStream IS, ushort channelMask, DeleExecer callback)
	{
		UInt64 ID;
		IS.Read(out ID);
		UInt32 packID;
		IS.Read(out packID);
		ViEntityType type;
		if (!ViEntityCreator.List.TryGetValue(ViEntityType.Type(ID), out type))
		{
			ViDebuger.Warning("ViRPCExecerManager: unknown entity type " + ViEntityType.Type(ID));
			return;
		}
		ViRPCExecer old = GetExecer(packID);
		if (old != null)
		{
			_execers.Remove(packID);
			old.End(_entityManager);
		}
		ViRPCExecer execer = type.Create();
		execer.Start(ID, packID, _entityManager, channelMask, IS);
		_execers[packID] = execer;
		if (callback != null)
		{
			callback(execer);
		}
	}

	private void _OnEntityLeave(ViIStream IS)
	{
		UInt32 packID;
		IS.Read(out packID);
		ViRPCExecer execer = GetExecer(packID);
		if (execer == null)
		{
			return;
		}
		if (OnEntityLeaveExecer != null)
		{
			OnEntityLeaveExecer(execer);
		}
		_execers.Remove(packID);
		execer.End(_entityManager);
	}
}
