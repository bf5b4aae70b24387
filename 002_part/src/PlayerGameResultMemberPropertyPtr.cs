/// <summary>
/// Protocol record; PlayerGameResultMemberPropertyPtrSerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct PlayerGameResultMemberPropertyPtr
{
    public ViNormalDataPtr<PlayerGameResultMemberProperty> Member;
}
