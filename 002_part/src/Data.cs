/*
 * Defines receive-side data nodes, each a fixed group of typed child values deriving from
 * ViReceiveDataNode. In every node, Start passes the same input stream and entity to each child in
 * the order the fields are declared, and makes the node that child's Parent right after the
 * child's Start returns. End and Clear visit the children in that same order and finish with the
 * base-class call. RegisterTo forwards a channel mask and target property to each child, and
 * StartByArray runs it with the node itself as the target. An implicit operator turns each node
 * into a new plain property object whose members have the same names.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// Groups nine child values describing a player; every method below walks them in the same order,
/// Name first and State last.
/// </summary>
public class ReceiveDataPlayerShotProperty : ViReceiveDataNode
{
public ViReceiveDataString Name = new ViReceiveDataString();
public ViReceiveDataString NameAlias = new ViReceiveDataString();
public ViReceiveDataUInt8 Occupation = new ViReceiveDataUInt8();
public ViReceiveDataUInt8 Gender = new ViReceiveDataUInt8();
public ViReceiveDataUInt8 Faction = new ViReceiveDataUInt8();
public ViReceiveDataString Guild = new ViReceiveDataString();
public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
public ViReceiveDataUInt32 FightPower = new ViReceiveDataUInt32();
public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
public ReceiveDataPlayerShotProperty()
{
}
/// <summary>
/// Equals the number of child fields (9), not a byte count, since three of the children are
/// strings; adding or removing a field means changing this value and every method below together.
/// </summary>
public static readonly int SIZE = 9;
public override int GetSize() { return SIZE; }
/// <summary>
/// Each child is started in turn with the same stream IS and entity, so the call order here is the
/// order in which the children get the stream. Parent is assigned only after that child's Start has
/// returned, so a child cannot see its Parent during its own Start.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	Name.Start(channel,IS,entity);
	Name.Parent = this;
	NameAlias.Start(channel,IS,entity);
	NameAlias.Parent = this;
	Occupation.Start(channel,IS,entity);
	Occupation.Parent = this;
	Gender.Start(channel,IS,entity);
	Gender.Parent = this;
	Faction.Start(channel,IS,entity);
	Faction.Parent = this;
	Guild.Start(channel,IS,entity);
	Guild.Parent = this;
	Level.Start(channel,IS,entity);
	Level.Parent = this;
	FightPower.Start(channel,IS,entity);
	FightPower.Parent = this;
	State.Start(channel,IS,entity);
	State.Parent = this;
}
/// <summary>
/// Follows the same sequence as the byte-channel overload, but hands each child a ushort channel
/// mask instead of a single channel number.
/// </summary>
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	Name.Start(channelMask,IS,entity);
	Name.Parent = this;
	NameAlias.Start(channelMask,IS,entity);
	NameAlias.Parent = this;
	Occupation.Start(channelMask,IS,entity);
	Occupation.Parent = this;
	Gender.Start(channelMask,IS,entity);
	Gender.Parent = this;
	Faction.Start(channelMask,IS,entity);
	Faction.Parent = this;
	Guild.Start(channelMask,IS,entity);
	Guild.Parent = this;
	Level.Start(channelMask,IS,entity);
	Level.Parent = this;
	FightPower.Start(channelMask,IS,entity);
	FightPower.Parent = this;
	State.Start(channelMask,IS,entity);
	State.Parent = this;
}
/// <summary>
/// Children end in declaration order, and base.End runs only after every child has ended.
/// </summary>
public override void End(ViEntity entity)
{
	Name.End(entity);
	NameAlias.End(entity);
	Occupation.End(entity);
	Gender.End(entity);
	Faction.End(entity);
	Guild.End(entity);
	Level.End(entity);
	FightPower.End(entity);
	State.End(entity);
	base.End(entity);
}
/// <summary>
/// Resets all nine children first and calls base.Clear last, matching the order used by End.
/// </summary>
public override void Clear()
{
	Name.Clear();
	NameAlias.Clear();
	Occupation.Clear();
	Gender.Clear();
	Faction.Clear();
	Guild.Clear();
	Level.Clear();
	FightPower.Clear();
	State.Clear();
	base.Clear();
}
/// <summary>
/// Forwards the mask and target property unchanged to each child. There is no base call, so only
/// the nine children are registered.
/// </summary>
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	Name.RegisterTo(channelMask,property);
	NameAlias.RegisterTo(channelMask,property);
	Occupation.RegisterTo(channelMask,property);
	Gender.RegisterTo(channelMask,property);
	Faction.RegisterTo(channelMask,property);
	Guild.RegisterTo(channelMask,property);
	Level.RegisterTo(channelMask,property);
	FightPower.RegisterTo(channelMask,property);
	State.RegisterTo(channelMask,property);
}
/// <summary>
/// Registers every child against this node itself, with ViConstValueDefine.MAX_UINT16 as the mask.
/// Passing this compiles only because the node can be used where a ViReceiveProperty is expected.
/// </summary>
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Creates a new PlayerShotProperty on every conversion and sets each member from the child field
/// of the same name. A member that exists only on PlayerShotProperty stays at its default.
/// </summary>
public static implicit operator PlayerShotProperty(ReceiveDataPlayerShotProperty data)
{
	return new PlayerShotProperty{
		Name = data.Name
		,NameAlias = data.NameAlias
		,Occupation = data.Occupation
		,Gender = data.Gender
		,Faction = data.Faction
		,Guild = data.Guild
		,Level = data.Level
		,FightPower = data.FightPower
		,State = data.State
	};
}
}

/// <summary>
/// Pairs a string child with a signed 32-bit child. SIZE is 2, the child count.
/// </summary>
public class ReceiveDataStringInt32Property : ViReceiveDataNode
{
public ViReceiveDataString StrValue = new ViReceiveDataString();
public ViReceiveDataInt32 Int32Value = new ViReceiveDataInt32();
public ReceiveDataStringInt32Property()
{
}
public static readonly int SIZE = 2;
public override int GetSize() { return SIZE; }
/// <summary>
/// StrValue is started before Int32Value with the same stream, and each gets this node as Parent
/// once its own Start is done.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	StrValue.Start(channel,IS,entity);
	StrValue.Parent = this;
	Int32Value.Start(channel,IS,entity);
	Int32Value.Parent = this;
}
/// <summary>
/// Same steps as the byte-channel overload, with a channel mask in place of a channel.
/// </summary>
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	StrValue.Start(channelMask,IS,entity);
	StrValue.Parent = this;
	Int32Value.Start(channelMask,IS,entity);
	Int32Value.Parent = this;
}
/// <summary>
/// Children end first and base.End runs last.
/// </summary>
public override void End(ViEntity entity)
{
	StrValue.End(entity);
	Int32Value.End(entity);
	base.End(entity);
}
public override void Clear()
{
	StrValue.Clear();
	Int32Value.Clear();
	base.Clear();
}
/// <summary>
/// Registers StrValue and then Int32Value with the given mask and property; the base class is not
/// involved.
/// </summary>
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	StrValue.RegisterTo(channelMask,property);
	Int32Value.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Each use yields a fresh StringInt32Property filled from the two children.
/// </summary>
public static implicit operator StringInt32Property(ReceiveDataStringInt32Property data)
{
	return new StringInt32Property{
		StrValue = data.StrValue
		,Int32Value = data.Int32Value
	};
}
}

/// <summary>
/// Same layout as the string and Int32 pair, but with a signed 64-bit child in place of the 32-bit
/// one.
/// </summary>
public class ReceiveDataStringInt64Property : ViReceiveDataNode
{
public ViReceiveDataString StrValue = new ViReceiveDataString();
public ViReceiveDataInt64 Int64Value = new ViReceiveDataInt64();
public ReceiveDataStringInt64Property()
{
}
public static readonly int SIZE = 2;
public override int GetSize() { return SIZE; }
/// <summary>
/// StrValue receives the stream before Int64Value.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	StrValue.Start(channel,IS,entity);
	StrValue.Parent = this;
	Int64Value.Start(channel,IS,entity);
	Int64Value.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	StrValue.Start(channelMask,IS,entity);
	StrValue.Parent = this;
	Int64Value.Start(channelMask,IS,entity);
	Int64Value.Parent = this;
}
public override void End(ViEntity entity)
{
	StrValue.End(entity);
	Int64Value.End(entity);
	base.End(entity);
}
/// <summary>
/// Clears both children and then the base state.
/// </summary>
public override void Clear()
{
	StrValue.Clear();
	Int64Value.Clear();
	base.Clear();
}
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	StrValue.RegisterTo(channelMask,property);
	Int64Value.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Builds a new StringInt64Property from StrValue and Int64Value.
/// </summary>
public static implicit operator StringInt64Property(ReceiveDataStringInt64Property data)
{
	return new StringInt64Property{
		StrValue = data.StrValue
		,Int64Value = data.Int64Value
	};
}
}

/// <summary>
/// Pairs an unsigned 64-bit child with a signed 32-bit child. Every method handles them in that
/// order: UInt64Value, then Int32Value.
/// </summary>
public class ReceiveDataUInt64Int32Property : ViReceiveDataNode
{
public ViReceiveDataUInt64 UInt64Value = new ViReceiveDataUInt64();
public ViReceiveDataInt32 Int32Value = new ViReceiveDataInt32();
public ReceiveDataUInt64Int32Property()
{
}
public static readonly int SIZE = 2;
public override int GetSize() { return SIZE; }
/// <summary>
/// UInt64Value is started first, then Int32Value, both with the same stream and entity.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	UInt64Value.Start(channel,IS,entity);
	UInt64Value.Parent = this;
	Int32Value.Start(channel,IS,entity);
	Int32Value.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	UInt64Value.Start(channelMask,IS,entity);
	UInt64Value.Parent = this;
	Int32Value.Start(channelMask,IS,entity);
	Int32Value.Parent = this;
}
/// <summary>
/// Ends both children before base.End.
/// </summary>
public override void End(ViEntity entity)
{
	UInt64Value.End(entity);
	Int32Value.End(entity);
	base.End(entity);
}
public override void Clear()
{
	UInt64Value.Clear();
	Int32Value.Clear();
	base.Clear();
}
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	UInt64Value.RegisterTo(channelMask,property);
	Int32Value.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Returns a new UInt64Int32Property whose two members come from the children of the same names.
/// </summary>
public static implicit operator UInt64Int32Property(ReceiveDataUInt64Int32Property data)
{
	return new UInt64Int32Property{
		UInt64Value = data.UInt64Value
		,Int32Value = data.Int32Value
	};
}
}

/// <summary>
/// Its children are an unsigned 64-bit UInt64Value and a signed 32-bit Int32Value, the same pair
/// and order as ReceiveDataUInt64Int32Property. The conversion below copies them into
/// UInt32Int16Property members with those names.
/// </summary>
public class ReceiveDataUInt32Int16Property : ViReceiveDataNode
{
public ViReceiveDataUInt64 UInt64Value = new ViReceiveDataUInt64();
public ViReceiveDataInt32 Int32Value = new ViReceiveDataInt32();
public ReceiveDataUInt32Int16Property()
{
}
public static readonly int SIZE = 2;
public override int GetSize() { return SIZE; }
/// <summary>
/// UInt64Value is started before Int32Value, and each is made a child of this node after its Start.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	UInt64Value.Start(channel,IS,entity);
	UInt64Value.Parent = this;
	Int32Value.Start(channel,IS,entity);
	Int32Value.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	UInt64Value.Start(channelMask,IS,entity);
	UInt64Value.Parent = this;
	Int32Value.Start(channelMask,IS,entity);
	Int32Value.Parent = this;
}
public override void End(ViEntity entity)
{
	UInt64Value.End(entity);
	Int32Value.End(entity);
	base.End(entity);
}
/// <summary>
/// Both children are cleared before base.Clear runs.
/// </summary>
public override void Clear()
{
	UInt64Value.Clear();
	Int32Value.Clear();
	base.Clear();
}
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	UInt64Value.RegisterTo(channelMask,property);
	Int32Value.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Creates a new UInt32Int16Property, setting UInt64Value and Int32Value from this node's children.
/// </summary>
public static implicit operator UInt32Int16Property(ReceiveDataUInt32Int16Property data)
{
	return new UInt32Int16Property{
		UInt64Value = data.UInt64Value
		,Int32Value = data.Int32Value
	};
}
}

/// <summary>
/// Holds two signed 64-bit children, Count then Sum, and every method handles them in that order.
/// </summary>
public class ReceiveDataStatisticsValueProperty : ViReceiveDataNode
{
public ViReceiveDataInt64 Count = new ViReceiveDataInt64();
public ViReceiveDataInt64 Sum = new ViReceiveDataInt64();
public ReceiveDataStatisticsValueProperty()
{
}
public static readonly int SIZE = 2;
public override int GetSize() { return SIZE; }
/// <summary>
/// Count is started first and Sum second, with the same stream.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	Count.Start(channel,IS,entity);
	Count.Parent = this;
	Sum.Start(channel,IS,entity);
	Sum.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	Count.Start(channelMask,IS,entity);
	Count.Parent = this;
	Sum.Start(channelMask,IS,entity);
	Sum.Parent = this;
}
public override void End(ViEntity entity)
{
	Count.End(entity);
	Sum.End(entity);
	base.End(entity);
}
public override void Clear()
{
	Count.Clear();
	Sum.Clear();
	base.Clear();
}
/// <summary>
/// Registers Count and Sum with the caller's mask and property; there is no base registration.
/// </summary>
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	Count.RegisterTo(channelMask,property);
	Sum.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Each conversion yields a new StatisticsValueProperty carrying Count and Sum.
/// </summary>
public static implicit operator StatisticsValueProperty(ReceiveDataStatisticsValueProperty data)
{
	return new StatisticsValueProperty{
		Count = data.Count
		,Sum = data.Sum
	};
}
}

/// <summary>
/// Four children of mixed width: unsigned 32-bit Effect, signed 64-bit EndTime, signed 8-bit Level
/// and unsigned 64-bit Caster. SIZE 4 matches that count.
/// </summary>
public class ReceiveDataVisualAuraProperty_Alias : ViReceiveDataNode
{
public ViReceiveDataUInt32 Effect = new ViReceiveDataUInt32();
public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();
public ViReceiveDataInt8 Level = new ViReceiveDataInt8();
public ViReceiveDataUInt64 Caster = new ViReceiveDataUInt64();
public ReceiveDataVisualAuraProperty_Alias()
{
}
public static readonly int SIZE = 4;
public override int GetSize() { return SIZE; }
/// <summary>
/// Starts the children in the order Effect, EndTime, Level, Caster with the same stream, and sets
/// each one's Parent after its Start.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	Effect.Start(channel,IS,entity);
	Effect.Parent = this;
	EndTime.Start(channel,IS,entity);
	EndTime.Parent = this;
	Level.Start(channel,IS,entity);
	Level.Parent = this;
	Caster.Start(channel,IS,entity);
	Caster.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	Effect.Start(channelMask,IS,entity);
	Effect.Parent = this;
	EndTime.Start(channelMask,IS,entity);
	EndTime.Parent = this;
	Level.Start(channelMask,IS,entity);
	Level.Parent = this;
	Caster.Start(channelMask,IS,entity);
	Caster.Parent = this;
}
/// <summary>
/// Ends the four children in declaration order, then the base.
/// </summary>
public override void End(ViEntity entity)
{
	Effect.End(entity);
	EndTime.End(entity);
	Level.End(entity);
	Caster.End(entity);
	base.End(entity);
}
public override void Clear()
{
	Effect.Clear();
	EndTime.Clear();
	Level.Clear();
	Caster.Clear();
	base.Clear();
}
/// <summary>
/// Passes the mask and property to all four children in declaration order.
/// </summary>
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	Effect.RegisterTo(channelMask,property);
	EndTime.RegisterTo(channelMask,property);
	Level.RegisterTo(channelMask,property);
	Caster.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Returns a new VisualAuraProperty_Alias with all four members taken from the children.
/// </summary>
public static implicit operator VisualAuraProperty_Alias(ReceiveDataVisualAuraProperty_Alias data)
{
	return new VisualAuraProperty_Alias{
		Effect = data.Effect
		,EndTime = data.EndTime
		,Level = data.Level
		,Caster = data.Caster
	};
}
}

/// <summary>
/// Six unsigned 8-bit children, so each of Year, Month, Day, Hour, Minute and WeakDay holds a value
/// from 0 to 255. SIZE 6 is the child count.
/// </summary>
public class ReceiveDataDateProperty : ViReceiveDataNode
{
public ViReceiveDataUInt8 Year = new ViReceiveDataUInt8();
public ViReceiveDataUInt8 Month = new ViReceiveDataUInt8();
public ViReceiveDataUInt8 Day = new ViReceiveDataUInt8();
public ViReceiveDataUInt8 Hour = new ViReceiveDataUInt8();
public ViReceiveDataUInt8 Minute = new ViReceiveDataUInt8();
public ViReceiveDataUInt8 WeakDay = new ViReceiveDataUInt8();
public ReceiveDataDateProperty()
{
}
public static readonly int SIZE = 6;
public override int GetSize() { return SIZE; }
/// <summary>
/// Starts the children in the order Year, Month, Day, Hour, Minute, WeakDay, all with the same
/// stream.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	Year.Start(channel,IS,entity);
	Year.Parent = this;
	Month.Start(channel,IS,entity);
	Month.Parent = this;
	Day.Start(channel,IS,entity);
	Day.Parent = this;
	Hour.Start(channel,IS,entity);
	Hour.Parent = this;
	Minute.Start(channel,IS,entity);
	Minute.Parent = this;
	WeakDay.Start(channel,IS,entity);
	WeakDay.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	Year.Start(channelMask,IS,entity);
	Year.Parent = this;
	Month.Start(channelMask,IS,entity);
	Month.Parent = this;
	Day.Start(channelMask,IS,entity);
	Day.Parent = this;
	Hour.Start(channelMask,IS,entity);
	Hour.Parent = this;
	Minute.Start(channelMask,IS,entity);
	Minute.Parent = this;
	WeakDay.Start(channelMask,IS,entity);
	WeakDay.Parent = this;
}
/// <summary>
/// Ends all six children in declaration order before calling base.End.
/// </summary>
public override void End(ViEntity entity)
{
	Year.End(entity);
	Month.End(entity);
	Day.End(entity);
	Hour.End(entity);
	Minute.End(entity);
	WeakDay.End(entity);
	base.End(entity);
}
public override void Clear()
{
	Year.Clear();
	Month.Clear();
	Day.Clear();
	Hour.Clear();
	Minute.Clear();
	WeakDay.Clear();
	base.Clear();
}
/// <summary>
/// Registers all six children with the given mask and property, in declaration order.
/// </summary>
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	Year.RegisterTo(channelMask,property);
	Month.RegisterTo(channelMask,property);
	Day.RegisterTo(channelMask,property);
	Hour.RegisterTo(channelMask,property);
	Minute.RegisterTo(channelMask,property);
	WeakDay.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Builds a new DateProperty from the six children, member for member.
/// </summary>
public static implicit operator DateProperty(ReceiveDataDateProperty data)
{
	return new DateProperty{
		Year = data.Year
		,Month = data.Month
		,Day = data.Day
		,Hour = data.Hour
		,Minute = data.Minute
		,WeakDay = data.WeakDay
	};
}
}

/// <summary>
/// Two signed 64-bit children, StartTime then Duration, handled in that order by every method.
/// </summary>
public class ReceiveDataAccmulateDurationProperty : ViReceiveDataNode
{
public ViReceiveDataInt64 StartTime = new ViReceiveDataInt64();
public ViReceiveDataInt64 Duration = new ViReceiveDataInt64();
public ReceiveDataAccmulateDurationProperty()
{
}
public static readonly int SIZE = 2;
public override int GetSize() { return SIZE; }
/// <summary>
/// StartTime receives the stream before Duration.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	StartTime.Start(channel,IS,entity);
	StartTime.Parent = this;
	Duration.Start(channel,IS,entity);
	Duration.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	StartTime.Start(channelMask,IS,entity);
	StartTime.Parent = this;
	Duration.Start(channelMask,IS,entity);
	Duration.Parent = this;
}
public override void End(ViEntity entity)
{
	StartTime.End(entity);
	Duration.End(entity);
	base.End(entity);
}
/// <summary>
/// Clears StartTime and Duration, then the base state.
/// </summary>
public override void Clear()
{
	StartTime.Clear();
	Duration.Clear();
	base.Clear();
}
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	StartTime.RegisterTo(channelMask,property);
	Duration.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Each use creates a new AccmulateDurationProperty from the two children.
/// </summary>
public static implicit operator AccmulateDurationProperty(ReceiveDataAccmulateDurationProperty data)
{
	return new AccmulateDurationProperty{
		StartTime = data.StartTime
		,Duration = data.Duration
	};
}
}

/// <summary>
/// Pos (unsigned 16-bit), PlayerID (unsigned 32-bit), Name (string) and Icon (unsigned 16-bit),
/// always processed in that order. SIZE 4 is the child count.
/// </summary>
public class ReceiveDataRoomSlotProperty : ViReceiveDataNode
{
public ViReceiveDataUInt16 Pos = new ViReceiveDataUInt16();
public ViReceiveDataUInt32 PlayerID = new ViReceiveDataUInt32();
public ViReceiveDataString Name = new ViReceiveDataString();
public ViReceiveDataUInt16 Icon = new ViReceiveDataUInt16();
public ReceiveDataRoomSlotProperty()
{
}
public static readonly int SIZE = 4;
public override int GetSize() { return SIZE; }
/// <summary>
/// Starts the children in the order Pos, PlayerID, Name, Icon with the same stream, and gives each
/// this node as Parent once its Start returns.
/// </summary>
public override void Start(byte channel, ViIStream IS, ViEntity entity)
{
	Pos.Start(channel,IS,entity);
	Pos.Parent = this;
	PlayerID.Start(channel,IS,entity);
	PlayerID.Parent = this;
	Name.Start(channel,IS,entity);
	Name.Parent = this;
	Icon.Start(channel,IS,entity);
	Icon.Parent = this;
}
public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
{
	Pos.Start(channelMask,IS,entity);
	Pos.Parent = this;
	PlayerID.Start(channelMask,IS,entity);
	PlayerID.Parent = this;
	Name.Start(channelMask,IS,entity);
	Name.Parent = this;
	Icon.Start(channelMask,IS,entity);
	Icon.Parent = this;
}
/// <summary>
/// Ends all four children in declaration order, then calls base.End.
/// </summary>
public override void End(ViEntity entity)
{
	Pos.End(entity);
	PlayerID.End(entity);
	Name.End(entity);
	Icon.End(entity);
	base.End(entity);
}
public override void Clear()
{
	Pos.Clear();
	PlayerID.Clear();
	Name.Clear();
	Icon.Clear();
	base.Clear();
}
/// <summary>
/// Registers all four children with the same mask and property, with no base call.
/// </summary>
public void RegisterTo(ushort channelMask, ViReceiveProperty property)
{
	Pos.RegisterTo(channelMask,property);
	PlayerID.RegisterTo(channelMask,property);
	Name.RegisterTo(channelMask,property);
	Icon.RegisterTo(channelMask,property);
}
public override void StartByArray()
{
	RegisterTo(ViConstValueDefine.MAX_UINT16,this);
}
/// <summary>
/// Returns a new RoomSlotProperty whose Pos, PlayerID, Name and Icon come from the children of the
/// same names.
/// </summary>
public static implicit operator RoomSlotProperty(ReceiveDataRoomSlotProperty data)
{
	return new RoomSlotProperty{
		Pos = data.Pos
		,PlayerID = data.PlayerID
		,Name = data.Name
		,Icon = data.Icon
	};
}
}
