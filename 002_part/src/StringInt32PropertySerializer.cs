/*
 * Converts a StringInt32Property to and from a binary stream, a text stream and a named string
 * dictionary. Each method handles the string StrValue first and the Int32 Int32Value second, so
 * every writer and its reader must keep that order.
 */
using System;

public static class StringInt32PropertySerializer
{
    public static void Append(ViOStream OS, StringInt32Property value)
    {
        ViSerializer<System.String>.Append(OS, value.StrValue);
        ViSerializer<System.Int32>.Append(OS, value.Int32Value);
    }

    public static void Read(ViIStream IS, out StringInt32Property value)
    {
        ViSerializer<System.String>.Read(IS, out value.StrValue);
        ViSerializer<System.Int32>.Read(IS, out value.Int32Value);
    }

    public static bool Read(ViStringIStream IS, out StringInt32Property value)
    {
        // Starting from default leaves StrValue null and Int32Value zero; after the first parse
        // failure, the method returns false without reading any further.
        value = default(StringInt32Property);
        if (!ViSerializer<System.String>.Read(IS, out value.StrValue))
        {
            return false;
        }

        if (!ViSerializer<System.Int32>.Read(IS, out value.Int32Value))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, StringInt32Property value)
    {
        // With head "s", this writes "s.StrValue" and "s.Int32Value".
        ViSerializer<System.String>.Append(OS, head + ".StrValue", value.StrValue);
        ViSerializer<System.Int32>.Append(OS, head + ".Int32Value", value.Int32Value);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out StringInt32Property value)
    {
        // The dictionary reader starts from a new instance, then reads the string before the
        // Int32, as the writer does.
        value = new StringInt32Property();
        ViSerializer<System.String>.Read(IS, head, out value.StrValue);
        ViSerializer<System.Int32>.Read(IS, head, out value.Int32Value);
    }
}
