/// <summary>
/// Combines preconditions with And or Or; ALL_NEED is an alias of And.
/// </summary>
public enum BTPreconditionParam
{
    And = 0,
    Or = 1,
    ALL_NEED = And,
}
