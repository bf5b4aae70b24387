/*
 * Ten receive-side node classes, each a ViReceiveDataNode whose public fields are typed
 * receive-data wrappers created along with the object. All ten follow one lifecycle. A Start
 * overload takes either a single channel byte or a UInt16 channel mask, starts every child from
 * the shared input stream IS for an entity, and then makes this node the child's Parent. End and
 * Clear go down to every child before the base class runs, and RegisterTo and StartByArray hook
 * the children onto a ViReceiveProperty under a mask. An implicit operator turns each node into
 * its plain property type by casting every child to its value, and the friend-invitor node nests
 * another node where the others have leaves.
 */
using System;

/// <summary>
/// Holds the fifteen client-setting values as a mix of ViReceiveDataUInt8 and ViReceiveDataFloat
/// wrappers. Every field is assigned at construction, so each starts non-null before Start, End,
/// Clear or RegisterTo reach it.
/// </summary>
public class ReceiveDataClientSettingForAccountProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt8 GraphicsLevel = new ViReceiveDataUInt8();
	public ViReceiveDataFloat MainVolume = new ViReceiveDataFloat();
	public ViReceiveDataUInt8 MainMute = new ViReceiveDataUInt8();
	public ViReceiveDataFloat MusicVolume = new ViReceiveDataFloat();
	public ViReceiveDataUInt8 MusicMute = new ViReceiveDataUInt8();
	public ViReceiveDataFloat SoundVolume = new ViReceiveDataFloat();
	public ViReceiveDataUInt8 SoundMute = new ViReceiveDataUInt8();
	public ViReceiveDataFloat MouseScrollScale = new ViReceiveDataFloat();
	public ViReceiveDataFloat CursorLock = new ViReceiveDataFloat();
	public ViReceiveDataUInt8 ParticleDisplay = new ViReceiveDataUInt8();
	public ViReceiveDataUInt8 WaterDisplay = new ViReceiveDataUInt8();
	public ViReceiveDataUInt8 HideRoundEntity = new ViReceiveDataUInt8();
	public ViReceiveDataFloat CameraShake = new ViReceiveDataFloat();
	public ViReceiveDataUInt8 ConfineGameCursor = new ViReceiveDataUInt8();
	public ViReceiveDataFloat CameraView = new ViReceiveDataFloat();
	
	public ReceiveDataClientSettingForAccountProperty() : base()
	{
	}
	
	/// <summary>
	/// SIZE is 15, the number of child fields declared above. GetSize returns this constant instead
	/// of counting them, so the two stay in step only if the constant is edited together with the
	/// field list.
	/// </summary>
	static public readonly int SIZE = 15;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// Starts each child on the one channel in declaration order, handing all of them the same
	/// stream IS. Each child's Parent is assigned only after that child's Start has returned. Since
	/// the children are handed the stream in turn, moving a line changes which child is started at
	/// which point in it.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		GraphicsLevel.Start(channel,IS,entity);GraphicsLevel.Parent = this;
		MainVolume.Start(channel,IS,entity);MainVolume.Parent = this;
		MainMute.Start(channel,IS,entity);MainMute.Parent = this;
		MusicVolume.Start(channel,IS,entity);MusicVolume.Parent = this;
		MusicMute.Start(channel,IS,entity);MusicMute.Parent = this;
		SoundVolume.Start(channel,IS,entity);SoundVolume.Parent = this;
		SoundMute.Start(channel,IS,entity);SoundMute.Parent = this;
		MouseScrollScale.Start(channel,IS,entity);MouseScrollScale.Parent = this;
		CursorLock.Start(channel,IS,entity);CursorLock.Parent = this;
		ParticleDisplay.Start(channel,IS,entity);ParticleDisplay.Parent = this;
		WaterDisplay.Start(channel,IS,entity);WaterDisplay.Parent = this;
		HideRoundEntity.Start(channel,IS,entity);HideRoundEntity.Parent = this;
		CameraShake.Start(channel,IS,entity);CameraShake.Parent = this;
		ConfineGameCursor.Start(channel,IS,entity);ConfineGameCursor.Parent = this;
		CameraView.Start(channel,IS,entity);CameraView.Parent = this;
	}
	
	/// <summary>
	/// Does the same walk as the single-channel overload, in the same order, but forwards the
	/// 16-bit channelMask to every child. Which overload runs depends only on whether the caller
	/// passes a byte or a UInt16.
	/// </summary>
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		GraphicsLevel.Start(channelMask,IS,entity);GraphicsLevel.Parent = this;
		MainVolume.Start(channelMask,IS,entity);MainVolume.Parent = this;
		MainMute.Start(channelMask,IS,entity);MainMute.Parent = this;
		MusicVolume.Start(channelMask,IS,entity);MusicVolume.Parent = this;
		MusicMute.Start(channelMask,IS,entity);MusicMute.Parent = this;
		SoundVolume.Start(channelMask,IS,entity);SoundVolume.Parent = this;
		SoundMute.Start(channelMask,IS,entity);SoundMute.Parent = this;
		MouseScrollScale.Start(channelMask,IS,entity);MouseScrollScale.Parent = this;
		CursorLock.Start(channelMask,IS,entity);CursorLock.Parent = this;
		ParticleDisplay.Start(channelMask,IS,entity);ParticleDisplay.Parent = this;
		WaterDisplay.Start(channelMask,IS,entity);WaterDisplay.Parent = this;
		HideRoundEntity.Start(channelMask,IS,entity);HideRoundEntity.Parent = this;
		CameraShake.Start(channelMask,IS,entity);CameraShake.Parent = this;
		ConfineGameCursor.Start(channelMask,IS,entity);ConfineGameCursor.Parent = this;
		CameraView.Start(channelMask,IS,entity);CameraView.Parent = this;
	}
	
	/// <summary>
	/// Ends the children first, in declaration order, and calls base.End last, so the base class
	/// runs only after every child has ended.
	/// </summary>
	override public void End(ViEntity entity)
	{
		GraphicsLevel.End(entity);
		MainVolume.End(entity);
		MainMute.End(entity);
		MusicVolume.End(entity);
		MusicMute.End(entity);
		SoundVolume.End(entity);
		SoundMute.End(entity);
		MouseScrollScale.End(entity);
		CursorLock.End(entity);
		ParticleDisplay.End(entity);
		WaterDisplay.End(entity);
		HideRoundEntity.End(entity);
		CameraShake.End(entity);
		ConfineGameCursor.End(entity);
		CameraView.End(entity);
		
		base.End(entity);
	}
	
	/// <summary>
	/// Clears every child and then the base. The field objects themselves are kept, not replaced
	/// with new wrappers.
	/// </summary>
	override public void Clear()
	{
		GraphicsLevel.Clear();
		MainVolume.Clear();
		MainMute.Clear();
		MusicVolume.Clear();
		MusicMute.Clear();
		SoundVolume.Clear();
		SoundMute.Clear();
		MouseScrollScale.Clear();
		CursorLock.Clear();
		ParticleDisplay.Clear();
		WaterDisplay.Clear();
		HideRoundEntity.Clear();
		CameraShake.Clear();
		ConfineGameCursor.Clear();
		CameraView.Clear();
		base.Clear();
	}
	
	/// <summary>
	/// Registers every child with property under channelMask. Unlike Start it sets no Parent, and
	/// it is not an override, so it is reached by a direct call on this type or through
	/// StartByArray.
	/// </summary>
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		GraphicsLevel.RegisterTo(channelMask, property);
		MainVolume.RegisterTo(channelMask, property);
		MainMute.RegisterTo(channelMask, property);
		MusicVolume.RegisterTo(channelMask, property);
		MusicMute.RegisterTo(channelMask, property);
		SoundVolume.RegisterTo(channelMask, property);
		SoundMute.RegisterTo(channelMask, property);
		MouseScrollScale.RegisterTo(channelMask, property);
		CursorLock.RegisterTo(channelMask, property);
		ParticleDisplay.RegisterTo(channelMask, property);
		WaterDisplay.RegisterTo(channelMask, property);
		HideRoundEntity.RegisterTo(channelMask, property);
		CameraShake.RegisterTo(channelMask, property);
		ConfineGameCursor.RegisterTo(channelMask, property);
		CameraView.RegisterTo(channelMask, property);
	}
	
	/// <summary>
	/// Registers the children on this node itself, which the compiler accepts as a
	/// ViReceiveProperty. The mask is the constant ViConstValueDefine.MAX_UINT16 rather than one
	/// supplied by a caller.
	/// </summary>
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Lets a node be used wherever a ClientSettingForAccountProperty is expected, as in
	/// ClientSettingForAccountProperty p = node. It builds a new object on each conversion and
	/// reads every wrapper through a cast to byte or float, so the result carries the values held
	/// at that moment.
	/// </summary>
	public static implicit operator ClientSettingForAccountProperty(ReceiveDataClientSettingForAccountProperty data)
	{
		return new ClientSettingForAccountProperty
		{
			GraphicsLevel = (byte)data.GraphicsLevel,
			MainVolume = (float)data.MainVolume,
			MainMute = (byte)data.MainMute,
			MusicVolume = (float)data.MusicVolume,
			MusicMute = (byte)data.MusicMute,
			SoundVolume = (float)data.SoundVolume,
			SoundMute = (byte)data.SoundMute,
			MouseScrollScale = (float)data.MouseScrollScale,
			CursorLock = (float)data.CursorLock,
			ParticleDisplay = (byte)data.ParticleDisplay,
			WaterDisplay = (byte)data.WaterDisplay,
			HideRoundEntity = (byte)data.HideRoundEntity,
			CameraShake = (float)data.CameraShake,
			ConfineGameCursor = (byte)data.ConfineGameCursor,
			CameraView = (float)data.CameraView,
		};
	}
}

/// <summary>
/// Holds twelve device values: eight string wrappers, the two ViReceiveDataInt32 fields
/// SystemMemorySize and GraphicsMemorySize, and the two ViReceiveDataInt16 fields ScreenX and
/// ScreenY.
/// </summary>
public class ReceiveDataClientDeviceProperty : ViReceiveDataNode
{
	public ViReceiveDataString DeviceName = new ViReceiveDataString();
	public ViReceiveDataString DeviceModel = new ViReceiveDataString();
	public ViReceiveDataString DeviceUniqueIdentifier = new ViReceiveDataString();
	public ViReceiveDataInt32 SystemMemorySize = new ViReceiveDataInt32();
	public ViReceiveDataString OperatingSystem = new ViReceiveDataString();
	public ViReceiveDataString ProcessorType = new ViReceiveDataString();
	public ViReceiveDataString GraphicsDeviceName = new ViReceiveDataString();
	public ViReceiveDataString GraphicsDeviceVendor = new ViReceiveDataString();
	public ViReceiveDataString GraphicsDeviceVersion = new ViReceiveDataString();
	public ViReceiveDataInt32 GraphicsMemorySize = new ViReceiveDataInt32();
	public ViReceiveDataInt16 ScreenX = new ViReceiveDataInt16();
	public ViReceiveDataInt16 ScreenY = new ViReceiveDataInt16();
	
	public ReceiveDataClientDeviceProperty() : base()
	{
	}
	
	/// <summary>
	/// SIZE 12 matches the twelve fields above, with each field counted once whether its wrapper
	/// holds a string or a number.
	/// </summary>
	static public readonly int SIZE = 12;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// Starts the twelve children in field order from the one stream, with strings and numbers
	/// interleaved exactly as declared, and sets Parent after each.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		DeviceName.Start(channel,IS,entity);DeviceName.Parent = this;
		DeviceModel.Start(channel,IS,entity);DeviceModel.Parent = this;
		DeviceUniqueIdentifier.Start(channel,IS,entity);DeviceUniqueIdentifier.Parent = this;
		SystemMemorySize.Start(channel,IS,entity);SystemMemorySize.Parent = this;
		OperatingSystem.Start(channel,IS,entity);OperatingSystem.Parent = this;
		ProcessorType.Start(channel,IS,entity);ProcessorType.Parent = this;
		GraphicsDeviceName.Start(channel,IS,entity);GraphicsDeviceName.Parent = this;
		GraphicsDeviceVendor.Start(channel,IS,entity);GraphicsDeviceVendor.Parent = this;
		GraphicsDeviceVersion.Start(channel,IS,entity);GraphicsDeviceVersion.Parent = this;
		GraphicsMemorySize.Start(channel,IS,entity);GraphicsMemorySize.Parent = this;
		ScreenX.Start(channel,IS,entity);ScreenX.Parent = this;
		ScreenY.Start(channel,IS,entity);ScreenY.Parent = this;
	}
	
	/// <summary>
	/// Mask variant of the walk above. Its order is identical to the byte overload, so both paths
	/// start the children in the same sequence.
	/// </summary>
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		DeviceName.Start(channelMask,IS,entity);DeviceName.Parent = this;
		DeviceModel.Start(channelMask,IS,entity);DeviceModel.Parent = this;
		DeviceUniqueIdentifier.Start(channelMask,IS,entity);DeviceUniqueIdentifier.Parent = this;
		SystemMemorySize.Start(channelMask,IS,entity);SystemMemorySize.Parent = this;
		OperatingSystem.Start(channelMask,IS,entity);OperatingSystem.Parent = this;
		ProcessorType.Start(channelMask,IS,entity);ProcessorType.Parent = this;
		GraphicsDeviceName.Start(channelMask,IS,entity);GraphicsDeviceName.Parent = this;
		GraphicsDeviceVendor.Start(channelMask,IS,entity);GraphicsDeviceVendor.Parent = this;
		GraphicsDeviceVersion.Start(channelMask,IS,entity);GraphicsDeviceVersion.Parent = this;
		GraphicsMemorySize.Start(channelMask,IS,entity);GraphicsMemorySize.Parent = this;
		ScreenX.Start(channelMask,IS,entity);ScreenX.Parent = this;
		ScreenY.Start(channelMask,IS,entity);ScreenY.Parent = this;
	}
	
	/// <summary>
	/// Ends all twelve children, ScreenY last, before base.End.
	/// </summary>
	override public void End(ViEntity entity)
	{
		DeviceName.End(entity);
		DeviceModel.End(entity);
		DeviceUniqueIdentifier.End(entity);
		SystemMemorySize.End(entity);
		OperatingSystem.End(entity);
		ProcessorType.End(entity);
		GraphicsDeviceName.End(entity);
		GraphicsDeviceVendor.End(entity);
		GraphicsDeviceVersion.End(entity);
		GraphicsMemorySize.End(entity);
		ScreenX.End(entity);
		ScreenY.End(entity);
		
		base.End(entity);
	}
	
	/// <summary>
	/// Same order as End: the children first, then base.Clear.
	/// </summary>
	override public void Clear()
	{
		DeviceName.Clear();
		DeviceModel.Clear();
		DeviceUniqueIdentifier.Clear();
		SystemMemorySize.Clear();
		OperatingSystem.Clear();
		ProcessorType.Clear();
		GraphicsDeviceName.Clear();
		GraphicsDeviceVendor.Clear();
		GraphicsDeviceVersion.Clear();
		GraphicsMemorySize.Clear();
		ScreenX.Clear();
		ScreenY.Clear();
		base.Clear();
	}
	
	/// <summary>
	/// Registers all twelve children with the same mask and property.
	/// </summary>
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		DeviceName.RegisterTo(channelMask, property);
		DeviceModel.RegisterTo(channelMask, property);
		DeviceUniqueIdentifier.RegisterTo(channelMask, property);
		SystemMemorySize.RegisterTo(channelMask, property);
		OperatingSystem.RegisterTo(channelMask, property);
		ProcessorType.RegisterTo(channelMask, property);
		GraphicsDeviceName.RegisterTo(channelMask, property);
		GraphicsDeviceVendor.RegisterTo(channelMask, property);
		GraphicsDeviceVersion.RegisterTo(channelMask, property);
		GraphicsMemorySize.RegisterTo(channelMask, property);
		ScreenX.RegisterTo(channelMask, property);
		ScreenY.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Casts the string wrappers to string, the two Int32 wrappers to int, and ScreenX and ScreenY
	/// to short while building the ClientDeviceProperty.
	/// </summary>
	public static implicit operator ClientDeviceProperty(ReceiveDataClientDeviceProperty data)
	{
		return new ClientDeviceProperty
		{
			DeviceName = (string)data.DeviceName,
			DeviceModel = (string)data.DeviceModel,
			DeviceUniqueIdentifier = (string)data.DeviceUniqueIdentifier,
			SystemMemorySize = (int)data.SystemMemorySize,
			OperatingSystem = (string)data.OperatingSystem,
			ProcessorType = (string)data.ProcessorType,
			GraphicsDeviceName = (string)data.GraphicsDeviceName,
			GraphicsDeviceVendor = (string)data.GraphicsDeviceVendor,
			GraphicsDeviceVersion = (string)data.GraphicsDeviceVersion,
			GraphicsMemorySize = (int)data.GraphicsMemorySize,
			ScreenX = (short)data.ScreenX,
			ScreenY = (short)data.ScreenY,
		};
	}
}

/// <summary>
/// Five ViReceiveDataInt64 children: OrderNo, CreateTime1970, ExecTime1970, Money and Value.
/// </summary>
public class ReceiveDataDepositProperty : ViReceiveDataNode
{
	public ViReceiveDataInt64 OrderNo = new ViReceiveDataInt64();
	public ViReceiveDataInt64 CreateTime1970 = new ViReceiveDataInt64();
	public ViReceiveDataInt64 ExecTime1970 = new ViReceiveDataInt64();
	public ViReceiveDataInt64 Money = new ViReceiveDataInt64();
	public ViReceiveDataInt64 Value = new ViReceiveDataInt64();
	
	public ReceiveDataDepositProperty() : base()
	{
	}
	
	/// <summary>
	/// SIZE 5, one per child field.
	/// </summary>
	static public readonly int SIZE = 5;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// Starts OrderNo first and Value last, the same order that End, Clear and RegisterTo use
	/// below.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		OrderNo.Start(channel,IS,entity);OrderNo.Parent = this;
		CreateTime1970.Start(channel,IS,entity);CreateTime1970.Parent = this;
		ExecTime1970.Start(channel,IS,entity);ExecTime1970.Parent = this;
		Money.Start(channel,IS,entity);Money.Parent = this;
		Value.Start(channel,IS,entity);Value.Parent = this;
	}
	
	/// <summary>
	/// channelMask overload of the same five-step walk.
	/// </summary>
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		OrderNo.Start(channelMask,IS,entity);OrderNo.Parent = this;
		CreateTime1970.Start(channelMask,IS,entity);CreateTime1970.Parent = this;
		ExecTime1970.Start(channelMask,IS,entity);ExecTime1970.Parent = this;
		Money.Start(channelMask,IS,entity);Money.Parent = this;
		Value.Start(channelMask,IS,entity);Value.Parent = this;
	}
	
	/// <summary>
	/// Every child is ended before base.End runs.
	/// </summary>
	override public void End(ViEntity entity)
	{
		OrderNo.End(entity);
		CreateTime1970.End(entity);
		ExecTime1970.End(entity);
		Money.End(entity);
		Value.End(entity);
		
		base.End(entity);
	}
	
	override public void Clear()
	{
		OrderNo.Clear();
		CreateTime1970.Clear();
		ExecTime1970.Clear();
		Money.Clear();
		Value.Clear();
		base.Clear();
	}
	
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		OrderNo.RegisterTo(channelMask, property);
		CreateTime1970.RegisterTo(channelMask, property);
		ExecTime1970.RegisterTo(channelMask, property);
		Money.RegisterTo(channelMask, property);
		Value.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Every member is a long, so each cast only unwraps an Int64 wrapper and narrows nothing.
	/// </summary>
	public static implicit operator DepositProperty(ReceiveDataDepositProperty data)
	{
		return new DepositProperty
		{
			OrderNo = (long)data.OrderNo,
			CreateTime1970 = (long)data.CreateTime1970,
			ExecTime1970 = (long)data.ExecTime1970,
			Money = (long)data.Money,
			Value = (long)data.Value,
		};
	}
}

/// <summary>
/// Two ViReceiveDataInt64 children, Time1970 and Value, with SIZE set to 2 to match.
/// </summary>
public class ReceiveDataDepositExecProperty : ViReceiveDataNode
{
	public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();
	public ViReceiveDataInt64 Value = new ViReceiveDataInt64();
	
	public ReceiveDataDepositExecProperty() : base()
	{
	}
	
	static public readonly int SIZE = 2;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// Time1970 is started, and gets its Parent set, before Value is started.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Time1970.Start(channel,IS,entity);Time1970.Parent = this;
		Value.Start(channel,IS,entity);Value.Parent = this;
	}
	
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		Time1970.Start(channelMask,IS,entity);Time1970.Parent = this;
		Value.Start(channelMask,IS,entity);Value.Parent = this;
	}
	
	override public void End(ViEntity entity)
	{
		Time1970.End(entity);
		Value.End(entity);
		
		base.End(entity);
	}
	
	/// <summary>
	/// Clears Time1970 and Value, then the base.
	/// </summary>
	override public void Clear()
	{
		Time1970.Clear();
		Value.Clear();
		base.Clear();
	}
	
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Time1970.RegisterTo(channelMask, property);
		Value.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Builds a DepositExecProperty from the two long values.
	/// </summary>
	public static implicit operator DepositExecProperty(ReceiveDataDepositExecProperty data)
	{
		return new DepositExecProperty
		{
			Time1970 = (long)data.Time1970,
			Value = (long)data.Value,
		};
	}
}

/// <summary>
/// Three ViReceiveDataInt64 children and one ViReceiveDataInt32, Gift, which comes last in every
/// walk.
/// </summary>
public class ReceiveDataHTTPGiftProperty : ViReceiveDataNode
{
	public ViReceiveDataInt64 OrderNo = new ViReceiveDataInt64();
	public ViReceiveDataInt64 CreateTime1970 = new ViReceiveDataInt64();
	public ViReceiveDataInt64 ExecTime1970 = new ViReceiveDataInt64();
	public ViReceiveDataInt32 Gift = new ViReceiveDataInt32();
	
	public ReceiveDataHTTPGiftProperty() : base()
	{
	}
	
	/// <summary>
	/// SIZE 4 counts OrderNo, CreateTime1970, ExecTime1970 and Gift.
	/// </summary>
	static public readonly int SIZE = 4;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// The three Int64 children are started before Gift, each from the same stream IS.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		OrderNo.Start(channel,IS,entity);OrderNo.Parent = this;
		CreateTime1970.Start(channel,IS,entity);CreateTime1970.Parent = this;
		ExecTime1970.Start(channel,IS,entity);ExecTime1970.Parent = this;
		Gift.Start(channel,IS,entity);Gift.Parent = this;
	}
	
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		OrderNo.Start(channelMask,IS,entity);OrderNo.Parent = this;
		CreateTime1970.Start(channelMask,IS,entity);CreateTime1970.Parent = this;
		ExecTime1970.Start(channelMask,IS,entity);ExecTime1970.Parent = this;
		Gift.Start(channelMask,IS,entity);Gift.Parent = this;
	}
	
	override public void End(ViEntity entity)
	{
		OrderNo.End(entity);
		CreateTime1970.End(entity);
		ExecTime1970.End(entity);
		Gift.End(entity);
		
		base.End(entity);
	}
	
	override public void Clear()
	{
		OrderNo.Clear();
		CreateTime1970.Clear();
		ExecTime1970.Clear();
		Gift.Clear();
		base.Clear();
	}
	
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		OrderNo.RegisterTo(channelMask, property);
		CreateTime1970.RegisterTo(channelMask, property);
		ExecTime1970.RegisterTo(channelMask, property);
		Gift.RegisterTo(channelMask, property);
	}
	
	/// <summary>
	/// Same self-registration as the other nodes: this node is its own property, under the
	/// MAX_UINT16 mask.
	/// </summary>
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Gift is cast to int and the other three values to long.
	/// </summary>
	public static implicit operator HTTPGiftProperty(ReceiveDataHTTPGiftProperty data)
	{
		return new HTTPGiftProperty
		{
			OrderNo = (long)data.OrderNo,
			CreateTime1970 = (long)data.CreateTime1970,
			ExecTime1970 = (long)data.ExecTime1970,
			Gift = (int)data.Gift,
		};
	}
}

/// <summary>
/// Mixes one string, Account, one ViReceiveDataInt16, Server, and three Int64 children. Account is
/// first in every walk.
/// </summary>
public class ReceiveDataHTTPDepositProperty : ViReceiveDataNode
{
	public ViReceiveDataString Account = new ViReceiveDataString();
	public ViReceiveDataInt16 Server = new ViReceiveDataInt16();
	public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();
	public ViReceiveDataInt64 Money = new ViReceiveDataInt64();
	public ViReceiveDataInt64 Value = new ViReceiveDataInt64();
	
	public ReceiveDataHTTPDepositProperty() : base()
	{
	}
	
	static public readonly int SIZE = 5;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// Account is started before the numeric children, so it is the first child handed the stream
	/// IS.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Account.Start(channel,IS,entity);Account.Parent = this;
		Server.Start(channel,IS,entity);Server.Parent = this;
		Time1970.Start(channel,IS,entity);Time1970.Parent = this;
		Money.Start(channel,IS,entity);Money.Parent = this;
		Value.Start(channel,IS,entity);Value.Parent = this;
	}
	
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		Account.Start(channelMask,IS,entity);Account.Parent = this;
		Server.Start(channelMask,IS,entity);Server.Parent = this;
		Time1970.Start(channelMask,IS,entity);Time1970.Parent = this;
		Money.Start(channelMask,IS,entity);Money.Parent = this;
		Value.Start(channelMask,IS,entity);Value.Parent = this;
	}
	
	override public void End(ViEntity entity)
	{
		Account.End(entity);
		Server.End(entity);
		Time1970.End(entity);
		Money.End(entity);
		Value.End(entity);
		
		base.End(entity);
	}
	
	override public void Clear()
	{
		Account.Clear();
		Server.Clear();
		Time1970.Clear();
		Money.Clear();
		Value.Clear();
		base.Clear();
	}
	
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Account.RegisterTo(channelMask, property);
		Server.RegisterTo(channelMask, property);
		Time1970.RegisterTo(channelMask, property);
		Money.RegisterTo(channelMask, property);
		Value.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Server becomes a short and the remaining numbers become longs.
	/// </summary>
	public static implicit operator HTTPDepositProperty(ReceiveDataHTTPDepositProperty data)
	{
		return new HTTPDepositProperty
		{
			Account = (string)data.Account,
			Server = (short)data.Server,
			Time1970 = (long)data.Time1970,
			Money = (long)data.Money,
			Value = (long)data.Value,
		};
	}
}

/// <summary>
/// Five children: the string Name, Year as ViReceiveDataUInt32, Mouth and Day as
/// ViReceiveDataUInt8, and StartTime as ViReceiveDataInt64.
/// </summary>
public class ReceiveDataPreventIndulgeProperty : ViReceiveDataNode
{
	public ViReceiveDataString Name = new ViReceiveDataString();
	public ViReceiveDataUInt32 Year = new ViReceiveDataUInt32();
	public ViReceiveDataUInt8 Mouth = new ViReceiveDataUInt8();
	public ViReceiveDataUInt8 Day = new ViReceiveDataUInt8();
	public ViReceiveDataInt64 StartTime = new ViReceiveDataInt64();
	
	public ReceiveDataPreventIndulgeProperty() : base()
	{
	}
	
	static public readonly int SIZE = 5;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// Starts Name, Year, Mouth, Day and StartTime in that order.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Name.Start(channel,IS,entity);Name.Parent = this;
		Year.Start(channel,IS,entity);Year.Parent = this;
		Mouth.Start(channel,IS,entity);Mouth.Parent = this;
		Day.Start(channel,IS,entity);Day.Parent = this;
		StartTime.Start(channel,IS,entity);StartTime.Parent = this;
	}
	
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		Name.Start(channelMask,IS,entity);Name.Parent = this;
		Year.Start(channelMask,IS,entity);Year.Parent = this;
		Mouth.Start(channelMask,IS,entity);Mouth.Parent = this;
		Day.Start(channelMask,IS,entity);Day.Parent = this;
		StartTime.Start(channelMask,IS,entity);StartTime.Parent = this;
	}
	
	override public void End(ViEntity entity)
	{
		Name.End(entity);
		Year.End(entity);
		Mouth.End(entity);
		Day.End(entity);
		StartTime.End(entity);
		
		base.End(entity);
	}
	
	override public void Clear()
	{
		Name.Clear();
		Year.Clear();
		Mouth.Clear();
		Day.Clear();
		StartTime.Clear();
		base.Clear();
	}
	
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Name.RegisterTo(channelMask, property);
		Year.RegisterTo(channelMask, property);
		Mouth.RegisterTo(channelMask, property);
		Day.RegisterTo(channelMask, property);
		StartTime.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Year is cast to uint, and Mouth and Day to byte, keeping the widths of their wrappers. The
	/// values pass through as received, and nothing in this conversion checks their range.
	/// </summary>
	public static implicit operator PreventIndulgeProperty(ReceiveDataPreventIndulgeProperty data)
	{
		return new PreventIndulgeProperty
		{
			Name = (string)data.Name,
			Year = (uint)data.Year,
			Mouth = (byte)data.Mouth,
			Day = (byte)data.Day,
			StartTime = (long)data.StartTime,
		};
	}
}

/// <summary>
/// Two children: ID as ViReceiveDataUInt32 and EndTime as ViReceiveDataInt64.
/// </summary>
public class ReceiveDataDesignationProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt32 ID = new ViReceiveDataUInt32();
	public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();
	
	public ReceiveDataDesignationProperty() : base()
	{
	}
	
	static public readonly int SIZE = 2;
	override public int GetSize()
	{
		return SIZE;
	}
	
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		ID.Start(channel,IS,entity);ID.Parent = this;
		EndTime.Start(channel,IS,entity);EndTime.Parent = this;
	}
	
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		ID.Start(channelMask,IS,entity);ID.Parent = this;
		EndTime.Start(channelMask,IS,entity);EndTime.Parent = this;
	}
	
	/// <summary>
	/// Ends ID, then EndTime, then the base.
	/// </summary>
	override public void End(ViEntity entity)
	{
		ID.End(entity);
		EndTime.End(entity);
		
		base.End(entity);
	}
	
	override public void Clear()
	{
		ID.Clear();
		EndTime.Clear();
		base.Clear();
	}
	
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		ID.RegisterTo(channelMask, property);
		EndTime.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// ID becomes a uint and EndTime a long.
	/// </summary>
	public static implicit operator DesignationProperty(ReceiveDataDesignationProperty data)
	{
		return new DesignationProperty
		{
			ID = (uint)data.ID,
			EndTime = (long)data.EndTime,
		};
	}
}

/// <summary>
/// Six children: three strings, State as ViReceiveDataUInt8, Level as ViReceiveDataInt16 and Icon
/// as ViReceiveDataUInt16.
/// </summary>
public class ReceiveDataFriendProperty : ViReceiveDataNode
{
	public ViReceiveDataString Name = new ViReceiveDataString();
	public ViReceiveDataString NameAlias = new ViReceiveDataString();
	public ViReceiveDataString Note = new ViReceiveDataString();
	public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
	public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
	public ViReceiveDataUInt16 Icon = new ViReceiveDataUInt16();
	
	public ReceiveDataFriendProperty() : base()
	{
	}
	
	static public readonly int SIZE = 6;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// The strings Name, NameAlias and Note are started ahead of the three numeric children.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Name.Start(channel,IS,entity);Name.Parent = this;
		NameAlias.Start(channel,IS,entity);NameAlias.Parent = this;
		Note.Start(channel,IS,entity);Note.Parent = this;
		State.Start(channel,IS,entity);State.Parent = this;
		Level.Start(channel,IS,entity);Level.Parent = this;
		Icon.Start(channel,IS,entity);Icon.Parent = this;
	}
	
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		Name.Start(channelMask,IS,entity);Name.Parent = this;
		NameAlias.Start(channelMask,IS,entity);NameAlias.Parent = this;
		Note.Start(channelMask,IS,entity);Note.Parent = this;
		State.Start(channelMask,IS,entity);State.Parent = this;
		Level.Start(channelMask,IS,entity);Level.Parent = this;
		Icon.Start(channelMask,IS,entity);Icon.Parent = this;
	}
	
	override public void End(ViEntity entity)
	{
		Name.End(entity);
		NameAlias.End(entity);
		Note.End(entity);
		State.End(entity);
		Level.End(entity);
		Icon.End(entity);
		
		base.End(entity);
	}
	
	override public void Clear()
	{
		Name.Clear();
		NameAlias.Clear();
		Note.Clear();
		State.Clear();
		Level.Clear();
		Icon.Clear();
		base.Clear();
	}
	
	/// <summary>
	/// Registers all six children, the strings first.
	/// </summary>
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Name.RegisterTo(channelMask, property);
		NameAlias.RegisterTo(channelMask, property);
		Note.RegisterTo(channelMask, property);
		State.RegisterTo(channelMask, property);
		Level.RegisterTo(channelMask, property);
		Icon.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// State becomes a byte, Level a signed short and Icon an unsigned ushort, each matching its
	/// wrapper's width and sign.
	/// </summary>
	public static implicit operator FriendProperty(ReceiveDataFriendProperty data)
	{
		return new FriendProperty
		{
			Name = (string)data.Name,
			NameAlias = (string)data.NameAlias,
			Note = (string)data.Note,
			State = (byte)data.State,
			Level = (short)data.Level,
			Icon = (ushort)data.Icon,
		};
	}
}

/// <summary>
/// Combines a nested ReceiveDataPlayerIdentificationProperty node with one ViReceiveDataInt16,
/// Level.
/// </summary>
public class ReceiveDataFriendInvitorProperty : ViReceiveDataNode
{
	/// <summary>
	/// Identification is a whole receive node rather than a leaf wrapper. Each call on it in this
	/// class goes to that class's own Start, End, Clear or RegisterTo.
	/// </summary>
	public ReceiveDataPlayerIdentificationProperty Identification = new ReceiveDataPlayerIdentificationProperty();
	public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
	
	public ReceiveDataFriendInvitorProperty() : base()
	{
	}
	
	/// <summary>
	/// SIZE is 4 although only two fields are declared. Unlike in the other classes, it does not
	/// equal the count of direct children, and GetSize returns 4 whatever Identification holds.
	/// </summary>
	static public readonly int SIZE = 4;
	override public int GetSize()
	{
		return SIZE;
	}
	
	/// <summary>
	/// Identification is started first, so whatever it takes from IS comes before Level. Its Parent
	/// is set to this node only after its own Start returns.
	/// </summary>
	override public void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Identification.Start(channel,IS,entity);Identification.Parent = this;
		Level.Start(channel,IS,entity);Level.Parent = this;
	}
	
	override public void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
	{
		Identification.Start(channelMask,IS,entity);Identification.Parent = this;
		Level.Start(channelMask,IS,entity);Level.Parent = this;
	}
	
	/// <summary>
	/// Ends the nested node before Level, and both before base.End.
	/// </summary>
	override public void End(ViEntity entity)
	{
		Identification.End(entity);
		Level.End(entity);
		
		base.End(entity);
	}
	
	override public void Clear()
	{
		Identification.Clear();
		Level.Clear();
		base.Clear();
	}
	
	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Identification.RegisterTo(channelMask, property);
		Level.RegisterTo(channelMask, property);
	}
	
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16, this);
	}
	
	/// <summary>
	/// Identification is converted through the cast to PlayerIdentificationProperty that its
	/// receive type provides, and Level through a cast to short.
	/// </summary>
	public static implicit operator FriendInvitorProperty(ReceiveDataFriendInvitorProperty data)
	{
		return new FriendInvitorProperty
		{
			Identification = (PlayerIdentificationProperty)data.Identification,
			Level = (short)data.Level,
		};
	}
}
