/// <summary>
/// Per-faction counters sized from the current space's FactionCount plus one, so faction numbers 0
/// through that count index directly. Init must run before Add or Dec; out-of-range factions are
/// ignored, and GetCount returns 0 for them or before Init.
/// </summary>
public class DisStealthList : ViDeletableInterface
{
    int[] _counters = null;

    public DisStealthList()
    {
    }

    public void Init()
    {
        int size = SpaceControllor.CurrentSpace.FactionCount;
        _counters = new int[size + 1];
        for(int i=0;i<=size;i++)
        {
            _counters[i] = 0;
        }
    }

    public void Destroy()
    {
        _counters = null;
    }

    public void Clear()
    {
        if (_counters == null)
        {
            return;
        }

        for (int i = 0; i < _counters.Length; ++i)
        {
            _counters[i] = 0;
        }
    }

    public void Add(int faction)
    {
        if(ViMathDefine.InArray(faction, _counters.Length))
        {
            _counters[faction]++;
        }
    }

    public void Dec(int faction)
    {
        if(ViMathDefine.InArray(faction, _counters.Length))
        {
            _counters[faction]--;
        }
    }

    public int GetCount(int faction)
    {
        if(_counters == null)
        {
            return 0;
        }

        if(ViMathDefine.InArray(faction, _counters.Length))
        {
            return _counters[faction];
        }

        return 0;
    }
}
