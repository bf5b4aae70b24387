using System.Collections.Generic;

/// <summary>
/// Seeded pseudo-random numbers (xorshift32). The sequence depends only on the seed, so clients
/// that share a seed draw the same numbers, as the lockstep battle needs.
/// </summary>
public class ViRandom
{
	private const uint DEFAULT_SEED = 0x9E3779B9;
	private uint _seed = DEFAULT_SEED;
	private uint _state = DEFAULT_SEED;

	public ViRandom()
	{
	}

	/// <summary>
	/// Setting the seed restarts the sequence; seed 0 (which xorshift cannot use) stands for the
	/// default seed.
	/// </summary>
	public uint Seed
	{
		get { return _seed; }
		set
		{
			_seed = value;
			_state = value != 0 ? value : DEFAULT_SEED;
		}
	}

	private uint _Next()
	{
		uint x = _state;
		x ^= x << 13;
		x ^= x >> 17;
		x ^= x << 5;
		_state = x;
		return x;
	}

	/// <summary>
	/// A value in [min, max); max not above min gives min.
	/// </summary>
	public int Value(int min, int max)
	{
		if (max <= min)
		{
			return min;
		}
		return (int)(min + (long)(_Next() % (ulong)((long)max - min)));
	}

	/// <summary>
	/// True with probability prob (0..1).
	/// </summary>
	public bool Value(float prob)
	{
		return (_Next() >> 8) * (1.0f / (1 << 24)) < prob;
	}

	/// <summary>
	/// Picks an index with chance proportional to its weight; -1 when no weight is positive.
	/// </summary>
	public int Probability(List<int> rangeList)
	{
		long sum = 0;
		foreach (int weight in rangeList)
		{
			if (weight > 0)
			{
				sum += weight;
			}
		}
		if (sum <= 0)
		{
			return -1;
		}
		long roll = (long)(_Next() % (ulong)sum);
		for (int i = 0; i < rangeList.Count; ++i)
		{
			if (rangeList[i] <= 0)
			{
				continue;
			}
			roll -= rangeList[i];
			if (roll < 0)
			{
				return i;
			}
		}
		return rangeList.Count - 1;
	}

	/// <summary>
	/// Fills values with count different numbers from [0, range) in random order (all of them when
	/// count is not below range).
	/// </summary>
	public void GetValues(int range, int count, List<int> values)
	{
		values.Clear();
		List<int> pool = new List<int>(range > 0 ? range : 0);
		for (int i = 0; i < range; ++i)
		{
			pool.Add(i);
		}
		while (values.Count < count && pool.Count > 0)
		{
			int idx = Value(0, pool.Count);
			values.Add(pool[idx]);
			pool[idx] = pool[pool.Count - 1];
			pool.RemoveAt(pool.Count - 1);
		}
	}
}
