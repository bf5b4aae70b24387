/// <summary>
/// Protocol record; CreateRolePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct CreateRoleProperty
{
    public string NameAlias;
    public byte Occupation;
    public byte Gender;
    public byte Hair;
    public byte Face;
    public float BodyScale;
}
