/*
 * Converts a StringInt64Property to and from a binary stream, a text stream and a named string
 * dictionary. Each method handles the string StrValue first and the Int64 Int64Value second, and
 * every writer and its reader must keep that order.
 */
using System;

public static class StringInt64PropertySerializer
{
    public static void Append(ViOStream OS, StringInt64Property value)
    {
        ViSerializer<System.String>.Append(OS, value.StrValue);
        ViSerializer<System.Int64>.Append(OS, value.Int64Value);
    }

    public static void Read(ViIStream IS, out StringInt64Property value)
    {
        ViSerializer<System.String>.Read(IS, out value.StrValue);
        ViSerializer<System.Int64>.Read(IS, out value.Int64Value);
    }

    public static bool Read(ViStringIStream IS, out StringInt64Property value)
    {
        // Starting from default leaves StrValue null and Int64Value zero; the method returns false
        // at the first field that fails to parse.
        value = default(StringInt64Property);
        if (!ViSerializer<System.String>.Read(IS, out value.StrValue))
        {
            return false;
        }

        if (!ViSerializer<System.Int64>.Read(IS, out value.Int64Value))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, StringInt64Property value)
    {
        // With head "s", this writes "s.StrValue" and "s.Int64Value".
        ViSerializer<System.String>.Append(OS, head + ".StrValue", value.StrValue);
        ViSerializer<System.Int64>.Append(OS, head + ".Int64Value", value.Int64Value);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out StringInt64Property value)
    {
        // The dictionary reader starts from a new instance, then reads the string before the
        // Int64, as the writer does.
        value = new StringInt64Property();
        ViSerializer<System.String>.Read(IS, head, out value.StrValue);
        ViSerializer<System.Int64>.Read(IS, head, out value.Int64Value);
    }
}
