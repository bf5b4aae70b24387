/*
 * Scans the text from left to right, trying at each position substrings from the longest allowed
 * length down to one; a word that is found is replaced and skipped, and otherwise one character is
 * copied.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Replaces the words it was given; at each place the longest word that matches wins.
/// </summary>
public class ViWordFilter
{
	private int _maxLen;
	private Dictionary<string, string> _words = new Dictionary<string, string>();

	public void SetMaxLen(int maxLen)
	{
		_maxLen = maxLen;
	}

	public void AddWord(string word, string replace)
	{
		_words[word] = replace;
	}

	public string Filter(string text)
	{
		StringBuilder str = new StringBuilder(text.Length);
		int idx = 0;
		while (idx < text.Length)
		{
			// Words longer than _maxLen never match, and while it is still zero nothing is
			// replaced.
			int len = System.Math.Min(_maxLen, text.Length - idx);
			string replace = null;
			for (; len > 0; --len)
			{
				if (_words.TryGetValue(text.Substring(idx, len), out replace))
				{
					break;
				}
			}
			if (replace != null)
			{
				str.Append(replace);
				idx += len;
			}
			else
			{
				str.Append(text[idx]);
				++idx;
			}
		}
		return str.ToString();
	}
}
