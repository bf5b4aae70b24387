/*
 * Serializes a MailProperty to and from binary, checked string and named-key dictionary streams.
 * Its eight fields go in one order: state, type and time, then the two strings, the nested sender
 * identification, the attachment receive time, and last the nested six-slot attachment list. The
 * two nested types expand into their own fields, so the binary form of one mail holds the sender's
 * and all six attachment elements' data inline. The reader must match the writer step for step.
 */
using System;

#pragma warning disable 0219, 0162


public static class MailPropertySerializer {

    /// <summary>
    /// Field order here defines the binary layout, and both Read methods must follow it. Moving
    /// AttachmentItems ahead of Sender in one place only would misread both.
    /// </summary>
    public static void Append(ViOStream OS, MailProperty value) {
        ViSerializer<byte>.Append(OS, value.State);
        ViSerializer<byte>.Append(OS, value.Type);
        ViSerializer<long>.Append(OS, value.Time1970);
        ViSerializer<string>.Append(OS, value.Title);
        ViSerializer<string>.Append(OS, value.Content);
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Sender);
        ViSerializer<long>.Append(OS, value.AttachmentReceiveTime1970);
        ViSerializer<ItemCountArray6Property>.Append(OS, value.AttachmentItems);
    }

    public static void Read(ViIStream IS, out MailProperty value) {
        ViSerializer<byte>.Read(IS, out value.State);
        ViSerializer<byte>.Read(IS, out value.Type);
        ViSerializer<long>.Read(IS, out value.Time1970);
        ViSerializer<string>.Read(IS, out value.Title);
        ViSerializer<string>.Read(IS, out value.Content);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Sender);
        ViSerializer<long>.Read(IS, out value.AttachmentReceiveTime1970);
        ViSerializer<ItemCountArray6Property>.Read(IS, out value.AttachmentItems);
    }

    public static bool Read(ViStringIStream IS, out MailProperty value) {
        // Returns false at the first failed step, which may be inside the nested sender or
        // attachment list. For example, a failure in Sender leaves AttachmentReceiveTime1970 at 0
        // and AttachmentItems at default.
        value = default(MailProperty);
        if (!ViSerializer<byte>.Read(IS, out value.State)) {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Type)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.Time1970)) {
            return false;
        }
        if (!ViSerializer<string>.Read(IS, out value.Title)) {
            return false;
        }
        if (!ViSerializer<string>.Read(IS, out value.Content)) {
            return false;
        }
        if (!ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Sender)) {
            return false;
        }
        if (!ViSerializer<long>.Read(IS, out value.AttachmentReceiveTime1970)) {
            return false;
        }
        if (!ViSerializer<ItemCountArray6Property>.Read(IS, out value.AttachmentItems)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Nested values get longer keys: head "mail" gives "mail.Sender" and "mail.AttachmentItems",
    /// which are passed on as the keys for those nested values.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, string head, MailProperty value) {
        ViSerializer<byte>.Append(OS, head + ".State", value.State);
        ViSerializer<byte>.Append(OS, head + ".Type", value.Type);
        ViSerializer<long>.Append(OS, head + ".Time1970", value.Time1970);
        ViSerializer<string>.Append(OS, head + ".Title", value.Title);
        ViSerializer<string>.Append(OS, head + ".Content", value.Content);
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Sender", value.Sender);
        ViSerializer<long>.Append(OS, head + ".AttachmentReceiveTime1970", value.AttachmentReceiveTime1970);
        ViSerializer<ItemCountArray6Property>.Append(OS, head + ".AttachmentItems", value.AttachmentItems);
    }

    public static void Read(ViStringDictionaryStream IS, string head, out MailProperty value) {
        value = new MailProperty();
        ViSerializer<byte>.Read(IS, head, out value.State);
        ViSerializer<byte>.Read(IS, head, out value.Type);
        ViSerializer<long>.Read(IS, head, out value.Time1970);
        ViSerializer<string>.Read(IS, head, out value.Title);
        ViSerializer<string>.Read(IS, head, out value.Content);
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Sender);
        ViSerializer<long>.Read(IS, head, out value.AttachmentReceiveTime1970);
        ViSerializer<ItemCountArray6Property>.Read(IS, head, out value.AttachmentItems);
    }
}
