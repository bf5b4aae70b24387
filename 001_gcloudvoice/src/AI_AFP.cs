/// <summary>
/// 战力系数
/// </summary>
public static class AI_AFP
{
    /// <summary>
    /// Weights read by AIAssisstant.GetFightingPowerScore; as public statics, changes apply to all
    /// later scores.
    /// </summary>
    public static int Leve = 1;
    public static int HP = 1;
    public static int MP = 1;
    public static int Energy = 1;
    public static int PhysicsAttack = 1;
    public static int PhysicsDef = 1;
    public static int MagicAttack = 1;
    public static int MagicDef = 1;
}
