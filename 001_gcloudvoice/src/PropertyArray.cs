/// <summary>
/// Fixed-size table of Int32PropertyEx slots addressed by integer index, filled by the
/// Int32PropertyEx constructor calling Add with its own index. Reads and writes check the index
/// with ViMathDefine.InArray and, except Add and GetInt32Property, also skip empty slots; rejected
/// calls change nothing, and the getters return 0 or null instead. Destroy hands each slot to
/// ViDeleter and drops the array, after which Size returns 0.
/// </summary>
public class PropertyArray : ViDeletableInterface
{ 
    private Int32PropertyEx[]       _array;

    public PropertyArray(int size)
    { 
        _array = new Int32PropertyEx[size];
    }

    public int Size()
    { 
        if (_array == null)
        { 
            return 0;
        }
        return _array.Length;
    }

    public void Destroy()
    { 
        for (int i = 0; i < _array.Length; i++)
        { 
            ViDeleter.Destroy(_array[i]);
        }
        _array = null;
    }

    public void Add(int index, Int32PropertyEx property)
    { 
        if (ViMathDefine.InArray(index, _array.Length))
        { 
            _array[index] = property;
        }
    }

    public void SetProperty(int index, int value)
    { 
        if (ViMathDefine.InArray(index, _array.Length) && _array[index] != null)
        { 
            _array[index].SetValue(value);
        }
    }

    public int GetProperty(int index)
    { 
        if (ViMathDefine.InArray(index, _array.Length) && _array[index] != null)
        { 
            return _array[index].GetValue();
        }
        return 0;
    }

    public Int32PropertyEx GetInt32Property(int index)
    { 
        if (ViMathDefine.InArray(index, _array.Length))
        { 
            return _array[index];
        }
        return null;
    }

    public int ModifyProperty(int index, int value)
    { 
        if (ViMathDefine.InArray(index, _array.Length) && _array[index] != null)
        {
            // Returns the change the property actually applied after clamping, which can be
            // smaller than the requested value.
            return _array[index].ModifyValue(value);
        }
        return 0;
    }
}
