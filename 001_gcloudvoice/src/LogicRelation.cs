/// <summary>
/// How the item groups of a gift are combined (GiftContentStruct.Relation, and/or); the values
/// come from the gift table.
/// </summary>
public enum LogicRelation
{
}
