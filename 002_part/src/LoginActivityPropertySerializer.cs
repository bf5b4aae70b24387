/*
 * Serializes a LoginActivityProperty in this order: uint Template, long StartTime, long EndTime,
 * short LoginDayCount, short AccumlateLoginDayCount, then the nested StateList array. Every method
 * visits the fields in that same order through ViSerializer, so the binary Append and Read define
 * the record layout together and must change together.
 */
using UnityEngine;

/// <summary>
/// LoginActivity序列化类
/// </summary>
public static class LoginActivityPropertySerializer
{
    /// <summary>
    /// The two day counts are written as short, so the reader must also use short; a wider type on
    /// one side would shift where StateList starts.
    /// </summary>
    public static void Append(ViOStream OS, LoginActivityProperty value)
    {
        ViSerializer<uint>.Append(OS, value.Template);
        ViSerializer<long>.Append(OS, value.StartTime);
        ViSerializer<long>.Append(OS, value.EndTime);
        ViSerializer<short>.Append(OS, value.LoginDayCount);
        ViSerializer<short>.Append(OS, value.AccumlateLoginDayCount);
        ViSerializer<LoginActivitysStateArrayProperty>.Append(OS, value.StateList);
    }

    public static void Read(ViIStream IS, out LoginActivityProperty value)
    {
        ViSerializer<uint>.Read(IS, out value.Template);
        ViSerializer<long>.Read(IS, out value.StartTime);
        ViSerializer<long>.Read(IS, out value.EndTime);
        ViSerializer<short>.Read(IS, out value.LoginDayCount);
        ViSerializer<short>.Read(IS, out value.AccumlateLoginDayCount);
        ViSerializer<LoginActivitysStateArrayProperty>.Read(IS, out value.StateList);
    }

    /// <summary>
    /// Stops at the first field that fails and returns false; the fields after it, down to
    /// StateList, stay at default.
    /// </summary>
    public static bool Read(ViStringIStream IS, out LoginActivityProperty value)
    {
        value = default(LoginActivityProperty);
        if (!ViSerializer<uint>.Read(IS, out value.Template))
        {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.StartTime))
        {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.EndTime))
        {
            return false;
        }
        if (!ViSerializer<short>.Read(IS, out value.LoginDayCount))
        {
            return false;
        }
        if (!ViSerializer<short>.Read(IS, out value.AccumlateLoginDayCount))
        {
            return false;
        }
        if (!ViSerializer<LoginActivitysStateArrayProperty>.Read(IS, out value.StateList))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Each key is head plus the field name, including the spelling AccumlateLoginDayCount, so the
    /// stored key follows that spelling.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, LoginActivityProperty value)
    {
        ViSerializer<uint>.Append(OS, head + ".Template", value.Template);
        ViSerializer<long>.Append(OS, head + ".StartTime", value.StartTime);
        ViSerializer<long>.Append(OS, head + ".EndTime", value.EndTime);
        ViSerializer<short>.Append(OS, head + ".LoginDayCount", value.LoginDayCount);
        ViSerializer<short>.Append(OS, head + ".AccumlateLoginDayCount", value.AccumlateLoginDayCount);
        // StateList is handed on with head + ".StateList" as its own head.
        ViSerializer<LoginActivitysStateArrayProperty>.Append(OS, head + ".StateList", value.StateList);
    }

    /// <summary>
    /// Begins from new LoginActivityProperty() and reads each field in order with head unchanged.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, string head, out LoginActivityProperty value)
    {
        value = new LoginActivityProperty();
        ViSerializer<uint>.Read(IS, head, out value.Template);
        ViSerializer<long>.Read(IS, head, out value.StartTime);
        ViSerializer<long>.Read(IS, head, out value.EndTime);
        ViSerializer<short>.Read(IS, head, out value.LoginDayCount);
        ViSerializer<short>.Read(IS, head, out value.AccumlateLoginDayCount);
        ViSerializer<LoginActivitysStateArrayProperty>.Read(IS, head, out value.StateList);
    }
}
