/// <summary>
/// Groups seven ReceiveDataUInt8Property elements, E0 to E6, into a fixed-length received array. It
/// passes Start, End, Clear and RegisterTo to them in index order. Start sets each element's Parent
/// to this array after starting it on the shared stream, and End and Clear finish with the base
/// node. The indexer gives numeric access, and an implicit conversion yields a
/// LoginActivitysStateArrayProperty.
/// </summary>
public class ReceiveDataLoginActivitysStateArrayProperty : ViReceiveDataNode
{
	public ReceiveDataUInt8Property E0 = new ReceiveDataUInt8Property();
	public ReceiveDataUInt8Property E1 = new ReceiveDataUInt8Property();
	public ReceiveDataUInt8Property E2 = new ReceiveDataUInt8Property();
	public ReceiveDataUInt8Property E3 = new ReceiveDataUInt8Property();
	public ReceiveDataUInt8Property E4 = new ReceiveDataUInt8Property();
	public ReceiveDataUInt8Property E5 = new ReceiveDataUInt8Property();
	public ReceiveDataUInt8Property E6 = new ReceiveDataUInt8Property();

	/// <summary>
	/// SIZE and Length are both 7 here, while the activity content array has SIZE 24 for Length 8;
	/// the login activity counts this 7 toward its SIZE of 12.
	/// </summary>
	public static readonly int SIZE = 7;
	public static readonly int Length = 7;
	public int GetLength() { return Length; }
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		// All seven elements share the stream IS and start in index order, each getting this array
		// as Parent right after its Start.
		E0.Start(channel, IS, entity); E0.Parent = this;
		E1.Start(channel, IS, entity); E1.Parent = this;
		E2.Start(channel, IS, entity); E2.Parent = this;
		E3.Start(channel, IS, entity); E3.Parent = this;
		E4.Start(channel, IS, entity); E4.Parent = this;
		E5.Start(channel, IS, entity); E5.Parent = this;
		E6.Start(channel, IS, entity); E6.Parent = this;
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
		// The base node is cleared only after all seven elements.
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
	}

	/// <summary>
	/// Registers every element against this node itself.
	/// </summary>
	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	public ReceiveDataUInt8Property this[int index]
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

			}
			// Any index outside 0..6, such as 7, logs an error with an empty message and returns
			// E0 instead of throwing.
			ViDebuger.Error(string.Empty);
			return E0;
		}
	}

	public static implicit operator LoginActivitysStateArrayProperty(ReceiveDataLoginActivitysStateArrayProperty data)
	{
		// Each conversion creates a new LoginActivitysStateArrayProperty and assigns E0..E6 from
		// the matching elements.
		return new LoginActivitysStateArrayProperty
		{
			E0 = data.E0,
			E1 = data.E1,
			E2 = data.E2,
			E3 = data.E3,
			E4 = data.E4,
			E5 = data.E5,
			E6 = data.E6,
		};
	}

}
