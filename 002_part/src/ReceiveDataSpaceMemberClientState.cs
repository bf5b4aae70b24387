/// <summary>
/// The ClientState values of a space member (ReceiveDataSpaceMemberProperty.ClientState) that the
/// hero selection compares against: entered and still choosing, or ready.
/// </summary>
public static class ReceiveDataSpaceMemberClientState
{
    public const byte Select = (byte)global::ClientState.ENTER;
    public const byte Ready = (byte)global::ClientState.READY;
}
