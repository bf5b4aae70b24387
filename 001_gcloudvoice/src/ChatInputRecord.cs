using System.Collections.Generic;

/// <summary>
/// History of sent input lines, browsed with up and down as in a console. Past the newest line,
/// down gives back the text passed in.
/// </summary>
public class ChatInputRecord
{
    List<string> _records = new List<string>();
    int _cursor = 0;

    /// <summary>
    /// Appends a line and puts the cursor after the newest one.
    /// </summary>
    public void AddRecord(string record)
    {
        _records.Add(record);
        _cursor = _records.Count;
    }

    /// <summary>
    /// One line older; stays on the oldest. With no history gives current.
    /// </summary>
    public string UpRecord(string current)
    {
        if (_records.Count == 0)
        {
            return current;
        }
        if (_cursor > 0)
        {
            _cursor--;
        }
        return _records[_cursor];
    }

    /// <summary>
    /// One line newer; past the newest gives current.
    /// </summary>
    public string DownRecord(string current)
    {
        if (_cursor < _records.Count)
        {
            _cursor++;
        }
        if (_cursor >= _records.Count)
        {
            return current;
        }
        return _records[_cursor];
    }
}
