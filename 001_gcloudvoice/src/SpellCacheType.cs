/// <summary>
/// A spell's input-cache switch (SpellProcStruct.InputCache, a BoolValue).
/// </summary>
public enum SpellCacheType
{
    TYPE_OFF = 0,
}
