/*
 * Converts a MessageProperty to and from a binary stream, a text stream and a named string
 * dictionary. Every method handles the Int64 Time1970 first and the string Content second, and
 * each reader depends on its writer keeping that order.
 */
using System;

public static class MessagePropertySerializer
{
    public static void Append(ViOStream OS, MessageProperty value)
    {
        ViSerializer<System.Int64>.Append(OS, value.Time1970);
        ViSerializer<System.String>.Append(OS, value.Content);
    }

    public static void Read(ViIStream IS, out MessageProperty value)
    {
        ViSerializer<System.Int64>.Read(IS, out value.Time1970);
        ViSerializer<System.String>.Read(IS, out value.Content);
    }

    public static bool Read(ViStringIStream IS, out MessageProperty value)
    {
        // The value starts from default, so Time1970 is 0 and Content is null until each one
        // parses; after the first failure, no further fields are read.
        value = default(MessageProperty);
        if (!ViSerializer<System.Int64>.Read(IS, out value.Time1970))
        {
            return false;
        }

        if (!ViSerializer<System.String>.Read(IS, out value.Content))
        {
            return false;
        }

        return true;
    }

    public static void Append(ViStringDictionaryStream OS, string head, MessageProperty value)
    {
        // With head "msg", this writes "msg.Time1970" and "msg.Content".
        ViSerializer<System.Int64>.Append(OS, head + ".Time1970", value.Time1970);
        ViSerializer<System.String>.Append(OS, head + ".Content", value.Content);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out MessageProperty value)
    {
        value = new MessageProperty();
        ViSerializer<System.Int64>.Read(IS, head, out value.Time1970);
        ViSerializer<System.String>.Read(IS, head, out value.Content);
    }
}
