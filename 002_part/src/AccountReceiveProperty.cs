/// <summary>
/// Receive root of Account; the client reads none of the account's fields.
/// </summary>
public class AccountReceiveProperty : ViReceiveProperty
{
}
