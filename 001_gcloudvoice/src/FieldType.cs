/// <summary>
/// Kind of a field in the sync log dump; FieldTypeManager.GetType classifies a field type and the
/// printer registered for its kind prints it.
/// </summary>
public enum FieldType
{
    None = 0,
    Simple,
    Vector3,
    Int3,
    Array,
    List,
    Dict,
    Print,
    Other,
    Delegate,
    DoubleNode,
    RefNode,
    RefList,
    DoubleList,
    UnitAuraList,
    UnitHitEffectList,
}
