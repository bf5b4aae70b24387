using System.Collections.Generic;

/// <summary>
/// Registers the type check for Account; no typed commands are added for it.
/// </summary>
public class AccountCommandInvoker : ViEntityCommandInvoker<Account>
{
    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);
    }

    public static bool Exec(Account entity, string name, List<string> paramList)
    {
        return ViEntityCommandInvoker<Account>.Exec(entity, name, paramList);
    }

    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        Account _entity = entity as Account;
        if (null == _entity)
        {
            return false;
        }
        return Exec(_entity, name, paramList);
    }
}
