using System.Text;

/// <summary>
/// Text with placeholders ('&' or '#'): Print puts its arguments into them in order; arguments
/// beyond the placeholders are added at the end, placeholders beyond the arguments stay empty.
/// </summary>
public class ViFomatString
{
	private string _format;
	private string[] _parts;

	public ViFomatString(string format)
	{
		_format = format;
		_parts = format.Split('&', '#');
	}

	public string Print(params object[] args)
	{
		StringBuilder str = new StringBuilder(_parts[0]);
		int count = System.Math.Max(args.Length, _parts.Length - 1);
		for (int i = 0; i < count; ++i)
		{
			if (i < args.Length)
			{
				str.Append(args[i]);
			}
			if (i + 1 < _parts.Length)
			{
				str.Append(_parts[i + 1]);
			}
		}
		return str.ToString();
	}

	public override string ToString()
	{
		return _format;
	}

	public static implicit operator string(ViFomatString value)
	{
		return value._format;
	}
}
