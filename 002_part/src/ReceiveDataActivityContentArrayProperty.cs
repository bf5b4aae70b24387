/// <summary>
/// Groups eight ReceiveDataActivityContentProperty elements, E0 to E7, into a fixed-length received
/// array and passes every lifecycle call to them in index order. Start, on either the byte channel
/// or the ushort mask, runs each element on the shared stream IS and then points its Parent here.
/// End and Clear finish the elements before the base node, and RegisterTo forwards one property to
/// every element. The indexer gives numeric access, and an implicit conversion builds an
/// ActivityContentArrayProperty from the elements.
/// </summary>
public class ReceiveDataActivityContentArrayProperty : ViReceiveDataNode
{
	public ReceiveDataActivityContentProperty E0 = new ReceiveDataActivityContentProperty();
	public ReceiveDataActivityContentProperty E1 = new ReceiveDataActivityContentProperty();
	public ReceiveDataActivityContentProperty E2 = new ReceiveDataActivityContentProperty();
	public ReceiveDataActivityContentProperty E3 = new ReceiveDataActivityContentProperty();
	public ReceiveDataActivityContentProperty E4 = new ReceiveDataActivityContentProperty();
	public ReceiveDataActivityContentProperty E5 = new ReceiveDataActivityContentProperty();
	public ReceiveDataActivityContentProperty E6 = new ReceiveDataActivityContentProperty();
	public ReceiveDataActivityContentProperty E7 = new ReceiveDataActivityContentProperty();

	/// <summary>
	/// Eight elements times the element type's SIZE of 3 gives 24, so this must change if the
	/// element count or the element type changes.
	/// </summary>
	public static readonly int SIZE = 24;
	/// <summary>
	/// Number of slots (8), which is different from SIZE (24); GetLength returns this value and
	/// GetSize returns SIZE.
	/// </summary>
	public static readonly int Length = 8;
	public int GetLength() { return Length; }
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		// Elements are started in index order on the same stream, so E0 goes before E1, and so on;
		// each Parent is set right after that element's Start.
		E0.Start(channel, IS, entity); E0.Parent = this;
		E1.Start(channel, IS, entity); E1.Parent = this;
		E2.Start(channel, IS, entity); E2.Parent = this;
		E3.Start(channel, IS, entity); E3.Parent = this;
		E4.Start(channel, IS, entity); E4.Parent = this;
		E5.Start(channel, IS, entity); E5.Parent = this;
		E6.Start(channel, IS, entity); E6.Parent = this;
		E7.Start(channel, IS, entity); E7.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		E0.Start(channelMask, IS, entity); E0.Parent = this;
		E1.Start(channelMask, IS, entity); E1.Parent = this;
		E2.Start(channelMask, IS, entity); E2.Parent = this;
		E3.Start(channelMask, IS, entity); E3.Parent = this;
		E4.Start(channelMask, IS, entity); E4.Parent = this;
		E5.Start(channelMask, IS, entity); E5.Parent = this;
		E6.Start(channelMask, IS, entity); E6.Parent = this;
		E7.Start(channelMask, IS, entity); E7.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		E0.End(entity);
		E1.End(entity);
		E2.End(entity);
		E3.End(entity);
		E4.End(entity);
		E5.End(entity);
		E6.End(entity);
		E7.End(entity);
		// The base node is ended only after all eight elements have ended.
		base.End(entity);
	}

	public override void Clear()
	{
		E0.Clear();
		E1.Clear();
		E2.Clear();
		E3.Clear();
		E4.Clear();
		E5.Clear();
		E6.Clear();
		E7.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		E0.RegisterTo(channelMask, property);
		E1.RegisterTo(channelMask, property);
		E2.RegisterTo(channelMask, property);
		E3.RegisterTo(channelMask, property);
		E4.RegisterTo(channelMask, property);
		E5.RegisterTo(channelMask, property);
		E6.RegisterTo(channelMask, property);
		E7.RegisterTo(channelMask, property);
	}

	/// <summary>
	/// Registers every element against this node itself, so the array is the receiving property for
	/// all eight of them.
	/// </summary>
	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	public ReceiveDataActivityContentProperty this[int index]
	{
		get
		{
			switch (index)
			{
				case 0: return E0;
				case 1: return E1;
				case 2: return E2;
				case 3: return E3;
				case 4: return E4;
				case 5: return E5;
				case 6: return E6;
				case 7: return E7;

			}
			// Any index outside 0..7, for example 8 or -1, logs an error with an empty message and
			// then returns E0 instead of throwing.
			ViDebuger.Error(string.Empty);
			return E0;
		}
	}

	public static implicit operator ActivityContentArrayProperty(ReceiveDataActivityContentArrayProperty data)
	{
		// Builds a new ActivityContentArrayProperty on each conversion, assigning its E0..E7 from
		// the matching elements of data.
		return new ActivityContentArrayProperty
		{
			E0 = data.E0,
			E1 = data.E1,
			E2 = data.E2,
			E3 = data.E3,
			E4 = data.E4,
			E5 = data.E5,
			E6 = data.E6,
			E7 = data.E7,
		};
	}

}
