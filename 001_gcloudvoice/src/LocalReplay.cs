/*
 * Loads a replay file from the Replay folder under persistent data and plays it back over an
 * intranet ViNet set up as a server. CreateGame reads the whole file into _OS, reads the
 * length-prefixed header, and reads the tail at the file's end for the total frame count. It then
 * builds a LocalCellReplay that reads packets from the same stream, and sends create and ready.
 * Update0 drains incoming streams and routes player messages; Update1 flushes outgoing packets.
 * Both do nothing while the local pipe is disconnected.
 */
using System;
using System.IO;
using UnityEngine;

public class LocalReplay
{
	static private LocalReplay _instance;
	private ViOStream _OS;
	private ViIStream _IS;
	private ViIntranetNet _net;
	private LocalCellReplay _cellGame;
	private LocalCellPlayer _cellPlayer;
	//1000 表示1x
	private Int32 _rate = 1000;


	public LocalReplay()
	{
		_net = new ViIntranetNet(new ViNet.DeleDisconnected(OnDisconnect));
		_net.SetServer();
	}

	/// <summary>
	/// 1024*1024*5 = 5,242,880 bytes is the largest replay file accepted. 1024*100 = 102,400 bytes
	/// caps the header, the tail and each packet.
	/// </summary>
	static private Int32 REPLAY_FILE_MAX = 1024 * 1024 * 5;
	public static Int32 REPLAY_PACKET_MAX = 1024 * 100;

	public LocalCellGame Game { get { return _cellGame; } }
	
	static public LocalReplay Instance { get { return _instance; } }

	static public string Dir { get { return Application.persistentDataPath + "/Replay/"; } }

	static public void Create()
	{
		// Create is idempotent; later calls keep the first instance.
		if(_instance == null)
		{
			_instance = new LocalReplay();
		}
	}

	static public void Update0()
	{
		if(_instance != null)
		{
			_instance.Receive();
		}
	}

	static public void Update1()
	{
		if(_instance != null)
		{
			_instance.Update();
		}
	}

	public void OnDisconnect()
	{
		Close();
	}

	public void Close()
	{
		ViLocalPipe.Instance.Reset();
		ViLocalPipe.Instance.Connected = false;
	}
	
	public bool IsConnected()
	{
		return ViLocalPipe.Instance.Connected;
	}

	public void CreatePlayer(string name)
	{
		CellPlayerProperty property = new CellPlayerProperty();
		property.PlayerID = 1;
		property.PlayerIdx = 0;
		property.PlayerName = name;
		_cellPlayer = new LocalCellPlayer(_net);
		_cellPlayer.Create(property);
	}

	public void CreateGame(string file)
	{
		if(!GetStreamFromFile(file, out _OS))
		{
			return;
		}

		_IS = new ViIStream();
		// After ReadHeadFromStream this reader sits at the first packet. That is the position it
		// has when handed to LocalCellReplay.
		_IS.Init(_OS.Cache, 0, _OS.Length);
		ViOStream cellGamepOS;
		if(!ReadHeadFromStream(_IS, out cellGamepOS))
		{
			return;
		}

		Int32 tailLength = 0;
		UInt32 allFrameNum = 0;
		// The tail is read through a separate stream over _OS.Cache, so _IS does not move.
		if(!ReadTailFromStream(out tailLength, out allFrameNum))
		{
			return;
		}

		_cellGame = new LocalCellReplay(_net, _IS, tailLength, allFrameNum);
		_cellGame.Create(cellGamepOS);
		_cellGame.Ready();
	}

	public void Accelerate()
	{
		// Each call doubles the rate up to 4000: 1000→2000→4000→4000. Decelerate halves it down to
		// 250: 1000→500→250→250.
		_rate = ViMathDefine.Min(_rate * 2, 4000);
		_cellGame.SetSpeed(_rate);
		FrameSynchr.Instance.SetSpeed(_rate);
	}
	
	public void Decelerate()
	{
		_rate = ViMathDefine.Max(_rate / 2, 250);
		_cellGame.SetSpeed(_rate);
		FrameSynchr.Instance.SetSpeed(_rate);
	}

	private bool GetStreamFromFile(string file, out ViOStream OS)
	{
		OS = null;
		string path = Dir + file;
		if(!File.Exists(path))
		{
			return false;
		}

		using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
		{
			// Files larger than REPLAY_FILE_MAX are rejected, so the cast of the length to Int32
			// below cannot overflow.
			if(fs == null || fs.Length > REPLAY_FILE_MAX)
			{
				return false;
			}

			Int32 length = (Int32)fs.Length;
			Byte[] buf = new byte[length];
			fs.Seek(0, SeekOrigin.Begin);
			fs.Read(buf, 0, length);

			OS = new ViOStream(length);
			OS.Append(buf, 0, length);
		}
		return true;
	}

	private bool ReadHeadFromStream(ViIStream IS, out ViOStream OS)
	{
		OS = null;
		Int32 length = 0;
		IS.Read(out length);
		// The header length must be between 1 and REPLAY_PACKET_MAX.
		if(length == 0 || length > REPLAY_PACKET_MAX)
		{
			return false;
		}
		
		Byte[] buf = new byte[length];
		IS.Read(ref buf, length);

		OS = new ViOStream(length);
		OS.Append(buf, 0, length);
		return true;
	}

	private bool ReadTailFromStream(out Int32 tailLength, out UInt32 allFrameNum)
	{
		tailLength = 0;
		allFrameNum = 0;
		
		ViIStream IS = new ViIStream();

		//根据文件尾读取尾的长度，占用4个Byte
		Int32 fileSizeByte = 4;;
		Int32 curPos = _OS.Length - fileSizeByte;
		// A file of 4 bytes or fewer has no room for anything before the tail length, so it is
		// rejected.
		if (curPos <= 0)
		{
			return false;
		}
		IS.Init(_OS.Cache, curPos, fileSizeByte);
		IS.Read(out tailLength);
		if (tailLength > REPLAY_PACKET_MAX)
		{
			return false;
		}

		//根据尾的长度，读绝对帧序号
		curPos = _OS.Length - tailLength - fileSizeByte;
		if(curPos <= 0)
		{
			return false;
		}

		IS.Init(_OS.Cache, curPos, tailLength);
		IS.Read(out allFrameNum);

		//tailLength增加表示整个尾的Byte
		tailLength = tailLength + fileSizeByte;
		return true;
	}

	private void Receive()
	{
		if(!IsConnected())
		{
			return;
		}
		
		ViIStream IS;
		ViNet net = _net;
		// Every queued incoming stream is handled before returning.
		while(net.GetIStream(out IS))
		{
			OnMessage(IS);
		}
	}

	private void OnMessage(ViIStream IS)
	{
		Byte indentify;
		// The leading byte is read past and is not used for routing.
		IS.Read(out indentify);
		UInt16 funcID;
		IS.Read(out funcID);
		UInt64 entityTypes;
		IS.Read(out entityTypes);
		
		// Only messages for the player entity are handled. Any other entity ID is read and
		// dropped.
		if(entityTypes == LocalCellPlayer.EntityID)
		{
			 _cellPlayer.OnMessage(funcID, IS);
		}
	}

	private void Update()
	{
		if(!IsConnected())
		{
			return;
		}
		_net.UpdatePacket();
	}
}
