/// <summary>
/// Numbers account center methods 0 to 7; INF at 0 and SUP at 8 bound that range, with SUP one past
/// the last method.
/// </summary>
public enum AccountCenterMethod
{
    INF = 0,
    METHOD_0_RandomName = 0,
    METHOD_1_CreateRole = 1,
    METHOD_2_UpdateDevice = 2,
    METHOD_3_UpdateKeyboardSetting = 3,
    METHOD_4_UpdateKeyboardSetting = 4,
    METHOD_5_ResetKeyboardSetting = 5,
    METHOD_6_SetShenFenZheng = 6,
    METHOD_7_SetMobilePhoneNumber = 7,
    SUP = 8,
}
