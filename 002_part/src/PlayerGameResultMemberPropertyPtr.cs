/// <summary>
/// Protocol record; PlayerGameResultMemberPropertyPtrSerializer (I6C.cs) writes and reads its fields in this order.
/// </summary>
public struct PlayerGameResultMemberPropertyPtr
{
    public ViNormalDataPtr<PlayerGameResultMemberProperty> Member;
}
