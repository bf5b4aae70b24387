/*
 * Builds and sends outgoing remote calls for a Player over its RPC channel. There is one static
 * method per call, plus a twin overload that also takes an ACK callback. Every method follows the
 * same path: it logs the call when ViDebuger.LogLevel is exactly ALL, returns silently on a null
 * entity or an inactive channel, and refuses the call while its numeric method code is still
 * recorded in entity.RPC.ACK. Otherwise it records the code, runs PreMessage, resets the send
 * stream, writes the code, the entity's ID and each argument in parameter order, sends, and runs
 * AftMessage. The ACK record is the only state shared between calls, and nothing in these methods
 * removes an entry, so a recorded code keeps blocking later calls that use it. Only the method
 * code tells calls apart on the wire, so overloads with different argument shapes carry their own
 * codes, while the callback and plain versions of one call share a code.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

/// <summary>
/// Declares no fields of its own; every method is static and reaches state only through entity.RPC,
/// so the ACK record, the OS stream and the send step used are whichever ones the passed Player's
/// RPC object holds.
/// </summary>
public class PlayerCenterInvoker
{
    /// <summary>
    /// Sends code 19 with a signed 64-bit Time after the sender's ID. Example: Ping(p, 1500) writes
    /// 19, then p.ID, then 1500, and records 19 in p.RPC.ACK with no callback attached.
    /// </summary>
    public static void Ping(Player entity, Int64 Time)
    {
        // The code is a local literal repeated in each overload, not a shared constant, so
        // changing it here without changing the callback overload would make the two send
        // different calls and stop them blocking each other.
        UInt16 _method_call_code = 19;
        // This is an equality test, not a threshold, so at any other level the log string is never
        // built. C# concatenation turns a null entity into an empty string, which is why this line
        // does not throw and can run ahead of the null check.
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> Ping(" + entity + ", " + Time + ")");
        }
        // A null Player returns before ACK is touched, so nothing is left recorded and the same
        // call can be made again at once with a real entity.
        if (entity == null)
        {
            return;
        }
        // An inactive channel also drops the call without a message; because this happens before
        // ACK.Add, a later retry once the channel is active is not blocked by this attempt.
        if (!entity.RPC.Active)
        {
            return;
        }
        // Only one call per code may be outstanding: while 19 is recorded, a second Ping from
        // either overload is refused. The message below is not guarded by the LogLevel check, and
        // the caller gets no return value saying the call was dropped.
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        // The code is recorded before anything is written, so the block is in place even if a
        // later step throws; no method in this class ever removes the entry.
        entity.RPC.ACK.Add(_method_call_code);
        // PreMessage and AftMessage bracket the build-and-send steps and both receive the entity
        // and code, so whatever RPC does around a message can tell which call it is.
        entity.RPC.PreMessage(entity, _method_call_code);
        // Runs after PreMessage and before the first Append, so the method code is the first value
        // this method writes to OS.
        entity.RPC.ResetSendStream();
        // The leading code is the only thing that separates this message from every other call in
        // this class.
        entity.RPC.OS.Append(_method_call_code);
        // The sender's ID comes second in every call here; calls with no arguments consist of just
        // the code and this ID.
        entity.RPC.OS.Append(entity.ID);
        // The generic argument matches the parameter type; if Time's type changed, this line must
        // change with it or a different serializer would be used for the value.
        ViSerializer<Int64>.Append(entity.RPC.OS, Time);
        // Sends what was appended since the reset; adding an Append after this line would put the
        // value outside this message.
        entity.RPC.SendMessage();
        // Runs after the send with the same entity and code that PreMessage received, keeping the
        // pair balanced for every message that reaches SendMessage.
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Writes exactly the same payload as the plain Ping; the only difference is that the callback
    /// is stored with the ACK entry for code 19. Since both overloads share that code, a pending
    /// call from either one blocks the other.
    /// </summary>
    public static void Ping(Player entity, Int64 Time, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 19;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> Ping(" + entity + ", " + Time + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        // Passing the callback to ACK.Add is what ties it to code 19; when or whether it is
        // invoked is decided by ViEntityACK, not by this method.
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<Int64>.Append(entity.RPC.OS, Time);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 20 with one UInt16 Icon. Example: SetIcon(p, 12) writes 20, p.ID, 12. Icon is
    /// unsigned 16-bit, so any value from 0 to 65535 is sent without a range check here.
    /// </summary>
    public static void SetIcon(Player entity, UInt16 Icon)
    {
        UInt16 _method_call_code = 20;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetIcon(" + entity + ", " + Icon + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Icon is the only argument, so the payload is code, ID and this one value.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Icon);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Same payload as the plain SetIcon, sharing code 20, so an outstanding SetIcon from either
    /// overload refuses the other with the busy message.
    /// </summary>
    public static void SetIcon(Player entity, UInt16 Icon, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 20;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetIcon(" + entity + ", " + Icon + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        // The callback is stored against code 20; the plain overload stores none, so which
        // callback, if any, is attached depends on which overload recorded the code first.
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Icon);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 24 with a target ID as UInt64. The by-name overload uses code 25, so a pending
    /// delete by ID does not block a delete by name and the two can be outstanding at once.
    /// </summary>
    public static void DelFriend(Player entity, UInt64 ID)
    {
        UInt16 _method_call_code = 24;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelFriend(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The UInt64 ID is written as is; 0 or an unknown ID is not rejected here.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the by-ID DelFriend: same code 24 and same fields, with the callback stored
    /// in ACK alongside the code.
    /// </summary>
    public static void DelFriend(Player entity, UInt64 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 24;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelFriend(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 25 with the target as a String. Example: DelFriend(p, "abc") writes 25, p.ID,
    /// "abc". Overload resolution on the argument's type, UInt64 or String, is what picks code 24
    /// or 25.
    /// </summary>
    public static void DelFriend(Player entity, String Name)
    {
        UInt16 _method_call_code = 25;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelFriend(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The name goes through the String serializer; an empty or null Name is passed on
        // unchecked, with whatever result ViSerializer gives.
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the by-name DelFriend, sharing code 25; it does not interact with the by-ID
    /// overloads, which record code 24.
    /// </summary>
    public static void DelFriend(Player entity, String Name, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 25;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelFriend(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 26 with two fields in a fixed order: the friend's UInt64 ID, then the Note
    /// string. Example: SetFriendNote(p, 42, "team") writes 26, p.ID, 42, "team".
    /// </summary>
    public static void SetFriendNote(Player entity, UInt64 ID, String Note)
    {
        UInt16 _method_call_code = 26;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetFriendNote(" + entity + ", " + ID + ", " + Note + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // ID must be written before Note; swapping these two Appends would still compile but would
        // change the layout of the message.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        ViSerializer<String>.Append(entity.RPC.OS, Note);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of SetFriendNote with the same code 26 and the same ID-then-Note order.
    /// </summary>
    public static void SetFriendNote(Player entity, UInt64 ID, String Note, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 26;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetFriendNote(" + entity + ", " + ID + ", " + Note + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        ViSerializer<String>.Append(entity.RPC.OS, Note);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 27 with a player name as String. This call is keyed by name only; there is no
    /// by-ID overload of AddBlackFriend in this class.
    /// </summary>
    public static void AddBlackFriend(Player entity, String Name)
    {
        UInt16 _method_call_code = 27;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AddBlackFriend(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // A single String field follows the ID; Name is not trimmed or checked for length here.
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of AddBlackFriend, same code 27; a pending call from either overload blocks
    /// the other.
    /// </summary>
    public static void AddBlackFriend(Player entity, String Name, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 27;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AddBlackFriend(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 28 with a UInt64 target ID. Its by-name counterpart uses code 29, so the two
    /// forms of DelBlackFriend are tracked in ACK separately.
    /// </summary>
    public static void DelBlackFriend(Player entity, UInt64 ID)
    {
        UInt16 _method_call_code = 28;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelBlackFriend(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Writes the ID as UInt64, the same width used for the entity's own ID in the friend calls
        // above.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the by-ID DelBlackFriend, sharing code 28 with it.
    /// </summary>
    public static void DelBlackFriend(Player entity, UInt64 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 28;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelBlackFriend(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 29 with the target name. Example: DelBlackFriend(p, "abc") writes 29, p.ID,
    /// "abc", and a pending code 28 call does not block it.
    /// </summary>
    public static void DelBlackFriend(Player entity, String Name)
    {
        UInt16 _method_call_code = 29;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelBlackFriend(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One String argument after the ID; nothing else is appended.
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the by-name DelBlackFriend, same code 29.
    /// </summary>
    public static void DelBlackFriend(Player entity, String Name, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 29;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelBlackFriend(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 30 with a single UInt64 ID after the sender's ID. Example: ChatToFriend(p, 7)
    /// writes 30, p.ID, 7. No message text is part of this call; ChatTo further down carries
    /// content.
    /// </summary>
    public static void ChatToFriend(Player entity, UInt64 ID)
    {
        UInt16 _method_call_code = 30;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ChatToFriend(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The friend ID is the whole argument list, so the message is three values long.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ChatToFriend, sharing code 30.
    /// </summary>
    public static void ChatToFriend(Player entity, UInt64 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 30;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ChatToFriend(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// First of four FriendInvite overloads, each with its own code (31 to 34) picked by argument
    /// type: this one sends one UInt64 ID under code 31.
    /// </summary>
    public static void FriendInvite(Player entity, UInt64 ID)
    {
        UInt16 _method_call_code = 31;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt64 argument; invites to the same ID in quick succession are refused while code
        // 31 stays recorded.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the single-ID FriendInvite, same code 31.
    /// </summary>
    public static void FriendInvite(Player entity, UInt64 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 31;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 32 with a whole List of UInt64 IDs in one message instead of one call per ID.
    /// Example: FriendInvite(p, [7, 9]) makes one call, records 32 once and writes 32, p.ID, then
    /// the list.
    /// </summary>
    public static void FriendInvite(Player entity, List<UInt64> IDList)
    {
        UInt16 _method_call_code = 32;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            // IDList is concatenated through List<T>.ToString, which gives the type name rather
            // than the elements, so this log line does not show which IDs were sent.
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + IDList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The list overload of ViSerializer<UInt64>.Append writes the collection; an empty list is
        // passed through without a check here, with whatever encoding the serializer gives it.
        ViSerializer<UInt64>.Append(entity.RPC.OS, IDList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the ID-list FriendInvite, sharing code 32; a pending single-ID invite under
    /// code 31 does not block it.
    /// </summary>
    public static void FriendInvite(Player entity, List<UInt64> IDList, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 32;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + IDList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, IDList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 33 with one name as String. A string argument selects this overload over the
    /// UInt64 one, so the same person invited by ID and by name goes out under different codes.
    /// </summary>
    public static void FriendInvite(Player entity, String Name)
    {
        UInt16 _method_call_code = 33;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One String field after the ID.
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the single-name FriendInvite, same code 33.
    /// </summary>
    public static void FriendInvite(Player entity, String Name, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 33;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 34 with a List of names, the string counterpart of the code 32 ID list; the log
    /// line shows the list's type name, not the names.
    /// </summary>
    public static void FriendInvite(Player entity, List<String> NameList)
    {
        UInt16 _method_call_code = 34;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + NameList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Uses the String list overload of Append; the list is written in its own order, and
        // duplicate names are not removed here.
        ViSerializer<String>.Append(entity.RPC.OS, NameList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the name-list FriendInvite, same code 34.
    /// </summary>
    public static void FriendInvite(Player entity, List<String> NameList, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 34;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvite(" + entity + ", " + NameList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, NameList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 35 with no arguments, so the message is just the code followed by p.ID.
    /// </summary>
    public static void FriendInviteRound(Player entity)
    {
        UInt16 _method_call_code = 35;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInviteRound(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // With no parameters, the ID is the last field written before the send.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of FriendInviteRound, sharing code 35; the callback is the only difference
    /// from the plain version.
    /// </summary>
    public static void FriendInviteRound(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 35;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInviteRound(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 36 with no arguments; like FriendInviteRound it consists of the code and the
    /// sender's ID only.
    /// </summary>
    public static void FriendInviteeListUpdate(Player entity)
    {
        UInt16 _method_call_code = 36;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInviteeListUpdate(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // Nothing follows the ID, so the whole request is identified by code 36 alone.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of FriendInviteeListUpdate, same code 36.
    /// </summary>
    public static void FriendInviteeListUpdate(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 36;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInviteeListUpdate(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 37 with a UInt16 Idx and a Byte OK, in that order. Example:
    /// FriendInvitedResponse(p, 3, 1) writes 37, p.ID, 3, 1. OK is a raw byte, so any value from 0
    /// to 255 is sent as given.
    /// </summary>
    public static void FriendInvitedResponse(Player entity, UInt16 Idx, Byte OK)
    {
        UInt16 _method_call_code = 37;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvitedResponse(" + entity + ", " + Idx + ", " + OK + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Idx goes first and OK second; the order of these Appends is the message layout.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        ViSerializer<Byte>.Append(entity.RPC.OS, OK);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of FriendInvitedResponse, sharing code 37, so an answer from either overload
    /// blocks a second answer from either until the entry is gone.
    /// </summary>
    public static void FriendInvitedResponse(Player entity, UInt16 Idx, Byte OK, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 37;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvitedResponse(" + entity + ", " + Idx + ", " + OK + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        ViSerializer<Byte>.Append(entity.RPC.OS, OK);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 38 with one Byte OK and no Idx. Because its code differs from 37, a pending
    /// single response does not block this one.
    /// </summary>
    public static void FriendInvitedResponseAll(Player entity, Byte OK)
    {
        UInt16 _method_call_code = 38;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvitedResponseAll(" + entity + ", " + OK + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // OK is the only argument, sent unchanged as a byte.
        ViSerializer<Byte>.Append(entity.RPC.OS, OK);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of FriendInvitedResponseAll, same code 38.
    /// </summary>
    public static void FriendInvitedResponseAll(Player entity, Byte OK, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 38;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> FriendInvitedResponseAll(" + entity + ", " + OK + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<Byte>.Append(entity.RPC.OS, OK);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 39 with one UInt16 Idx. Example: ReadMail(p, 5) writes 39, p.ID, 5. The list form
    /// ReadMails uses 40 and the no-argument ReadAllMail uses 41, so the three are tracked in ACK
    /// independently.
    /// </summary>
    public static void ReadMail(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 39;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReadMail(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt16 field after the ID.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ReadMail, sharing code 39.
    /// </summary>
    public static void ReadMail(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 39;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReadMail(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 40 with a List of UInt16 values in a single message rather than one ReadMail call
    /// per entry, so only code 40 is recorded however many entries the list holds.
    /// </summary>
    public static void ReadMails(Player entity, List<UInt16> IdxList)
    {
        UInt16 _method_call_code = 40;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReadMails(" + entity + ", " + IdxList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Written by the UInt16 list overload of Append; the list order is kept and duplicates are
        // sent as given.
        ViSerializer<UInt16>.Append(entity.RPC.OS, IdxList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ReadMails, same code 40.
    /// </summary>
    public static void ReadMails(Player entity, List<UInt16> IdxList, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 40;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReadMails(" + entity + ", " + IdxList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, IdxList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 41 with no arguments: the code and the sender's ID only.
    /// </summary>
    public static void ReadAllMail(Player entity)
    {
        UInt16 _method_call_code = 41;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReadAllMail(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // No payload follows the ID for this call.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ReadAllMail, sharing code 41.
    /// </summary>
    public static void ReadAllMail(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 41;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReadAllMail(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 42 with one UInt16 Idx. It follows the same single, list and all pattern as the
    /// mail reads, using codes 42, 43 and 44.
    /// </summary>
    public static void DeleteMail(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 42;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DeleteMail(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The single Idx is the whole argument; no range check is made against any mail count
        // here.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DeleteMail, same code 42.
    /// </summary>
    public static void DeleteMail(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 42;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DeleteMail(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 43 with a List of UInt16. Example: DeleteMails(p, [1, 4]) is one call recording
    /// 43 once, writing 43, p.ID and the two-element list.
    /// </summary>
    public static void DeleteMails(Player entity, List<UInt16> IdxList)
    {
        UInt16 _method_call_code = 43;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DeleteMails(" + entity + ", " + IdxList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The list overload of Append carries all entries in one field.
        ViSerializer<UInt16>.Append(entity.RPC.OS, IdxList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DeleteMails, sharing code 43; a pending single DeleteMail under 42 does not
    /// block it.
    /// </summary>
    public static void DeleteMails(Player entity, List<UInt16> IdxList, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 43;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DeleteMails(" + entity + ", " + IdxList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, IdxList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 44 with no arguments; only the code and the ID go out.
    /// </summary>
    public static void DeleteAllMail(Player entity)
    {
        UInt16 _method_call_code = 44;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DeleteAllMail(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // The ID is the final field for this no-argument call.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DeleteAllMail, same code 44.
    /// </summary>
    public static void DeleteAllMail(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 44;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DeleteAllMail(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 45 with one UInt16 Idx; ReceiveMails (46) and ReceiveAllMail (47) complete the
    /// same single, list and all trio as reading and deleting.
    /// </summary>
    public static void ReceiveMail(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 45;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReceiveMail(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt16 argument after the ID.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ReceiveMail, sharing code 45.
    /// </summary>
    public static void ReceiveMail(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 45;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReceiveMail(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 46 with a UInt16 list in one message, recording 46 once for the whole list.
    /// </summary>
    public static void ReceiveMails(Player entity, List<UInt16> IdxList)
    {
        UInt16 _method_call_code = 46;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReceiveMails(" + entity + ", " + IdxList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Written by the list overload, so the receiver gets the entries in the caller's order.
        ViSerializer<UInt16>.Append(entity.RPC.OS, IdxList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ReceiveMails, same code 46.
    /// </summary>
    public static void ReceiveMails(Player entity, List<UInt16> IdxList, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 46;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReceiveMails(" + entity + ", " + IdxList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, IdxList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 47 with no arguments: the code and the sender's ID.
    /// </summary>
    public static void ReceiveAllMail(Player entity)
    {
        UInt16 _method_call_code = 47;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReceiveAllMail(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // Nothing is appended after the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ReceiveAllMail, sharing code 47.
    /// </summary>
    public static void ReceiveAllMail(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 47;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ReceiveAllMail(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 48 with three strings, Target, Title and Content, followed by a result hook. It
    /// is the only call here that registers a result handler: Result and RPCCallback are given to
    /// entity.RPC.ResultDistributor, and this happens only after the null, active and busy checks
    /// pass, so a refused call never hooks them.
    /// </summary>
    public static void SendMail(Player entity, String Target, String Title, String Content, ViRPCResultExecer<Byte> Result, ViRPCResultExecer<Byte>.DeleOnResult RPCCallback)
    {
        UInt16 _method_call_code = 48;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            // Result is concatenated through its ToString; RPCCallback is not logged.
            ViDebuger.Info("Invoker >> SendMail(" + entity + ", " + Target + ", " + Title + ", " + Content + ", " + Result + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        // This overload attaches nothing to the ACK entry; its only callback, RPCCallback, goes to
        // ResultDistributor instead.
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Target, Title and Content are written in that order, and all three are strings, so
        // swapped arguments at the call site compile and are sent swapped.
        ViSerializer<String>.Append(entity.RPC.OS, Target);
        ViSerializer<String>.Append(entity.RPC.OS, Title);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        // Hook<Byte> runs inside this Append, so Result and RPCCallback are registered while the
        // message is being built, and whatever Hook returns is written as the last field, after
        // Content.
        entity.RPC.OS.Append(entity.RPC.ResultDistributor.Hook<Byte>(Result, RPCCallback));
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Adds an ACK callback on top of the result hook, so two callbacks go to two stores: callback
    /// to ACK under code 48, RPCCallback to ResultDistributor with Result. Both SendMail overloads
    /// share code 48.
    /// </summary>
    public static void SendMail(Player entity, String Target, String Title, String Content, ViRPCResultExecer<Byte> Result, ViRPCResultExecer<Byte>.DeleOnResult RPCCallback, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 48;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SendMail(" + entity + ", " + Target + ", " + Title + ", " + Content + ", " + Result + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        // The ACK callback is recorded before the hook is made, so if the call is refused as busy,
        // neither callback is stored.
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Target);
        ViSerializer<String>.Append(entity.RPC.OS, Title);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        // The same hook step as the plain overload; the field layout of the two SendMail versions
        // is identical.
        entity.RPC.OS.Append(entity.RPC.ResultDistributor.Hook<Byte>(Result, RPCCallback));
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 53 with one Byte Type. Example: CreatePartyMatch(p, 2) writes 53, p.ID, 2. Type
    /// is a raw byte, so values up to 255 are sent unchecked.
    /// </summary>
    public static void CreatePartyMatch(Player entity, Byte Type)
    {
        UInt16 _method_call_code = 53;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CreatePartyMatch(" + entity + ", " + Type + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The single Byte argument follows the ID.
        ViSerializer<Byte>.Append(entity.RPC.OS, Type);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of CreatePartyMatch, sharing code 53.
    /// </summary>
    public static void CreatePartyMatch(Player entity, Byte Type, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 53;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CreatePartyMatch(" + entity + ", " + Type + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<Byte>.Append(entity.RPC.OS, Type);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 54 with no arguments, so the message is the code and the sender's ID.
    /// </summary>
    public static void ExitPartyMatch(Player entity)
    {
        UInt16 _method_call_code = 54;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ExitPartyMatch(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // No argument follows the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ExitPartyMatch, same code 54.
    /// </summary>
    public static void ExitPartyMatch(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 54;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ExitPartyMatch(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 55 with a UInt64 target. The string overload uses code 56, so an invite by ID and
    /// one by name are tracked separately.
    /// </summary>
    public static void InvitePartyMatchMember(Player entity, UInt64 Entity)
    {
        UInt16 _method_call_code = 55;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> InvitePartyMatchMember(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The parameter Entity differs from entity only by case; C# treats them as separate names,
        // so Entity is the UInt64 being sent and entity is the sender whose ID was written above.
        ViSerializer<UInt64>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the UInt64 InvitePartyMatchMember, sharing code 55.
    /// </summary>
    public static void InvitePartyMatchMember(Player entity, UInt64 Entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 55;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> InvitePartyMatchMember(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 56 with the target as a String named Entity. Example: InvitePartyMatchMember(p,
    /// "abc") writes 56, p.ID, "abc".
    /// </summary>
    public static void InvitePartyMatchMember(Player entity, String Entity)
    {
        UInt16 _method_call_code = 56;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> InvitePartyMatchMember(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Entity here is the String argument, not the Player; it is the only field after the ID.
        ViSerializer<String>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the String InvitePartyMatchMember, same code 56.
    /// </summary>
    public static void InvitePartyMatchMember(Player entity, String Entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 56;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> InvitePartyMatchMember(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 57 with one UInt16 Idx. The no-argument CancelInvitePartyMatchMemberAll uses code
    /// 58, so a pending single cancel does not block the all form.
    /// </summary>
    public static void CancelInvitePartyMatchMember(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 57;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CancelInvitePartyMatchMember(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt16 after the ID; Idx is not checked against anything here.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of CancelInvitePartyMatchMember, sharing code 57.
    /// </summary>
    public static void CancelInvitePartyMatchMember(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 57;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CancelInvitePartyMatchMember(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 58 with no arguments: just the code and the ID.
    /// </summary>
    public static void CancelInvitePartyMatchMemberAll(Player entity)
    {
        UInt16 _method_call_code = 58;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CancelInvitePartyMatchMemberAll(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // The ID is the last field for this call.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of CancelInvitePartyMatchMemberAll, same code 58.
    /// </summary>
    public static void CancelInvitePartyMatchMemberAll(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 58;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CancelInvitePartyMatchMemberAll(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 59 with one UInt16 Idx. Agree and disagree use separate codes, 59 and 60, so a
    /// pending agree does not block a disagree on the same Idx.
    /// </summary>
    public static void AgreePartyMatchInvite(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 59;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AgreePartyMatchInvite(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt16 argument after the ID.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of AgreePartyMatchInvite, sharing code 59.
    /// </summary>
    public static void AgreePartyMatchInvite(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 59;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AgreePartyMatchInvite(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 60 with one UInt16 Idx. Example: DisagreePartyMatchInvite(p, 2) writes 60, p.ID,
    /// 2.
    /// </summary>
    public static void DisagreePartyMatchInvite(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 60;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreePartyMatchInvite(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The same field shape as AgreePartyMatchInvite; only the leading code separates the two.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DisagreePartyMatchInvite, same code 60.
    /// </summary>
    public static void DisagreePartyMatchInvite(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 60;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreePartyMatchInvite(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 61 with no arguments. There is no matching AgreePartyMatchInviteAll in this
    /// class.
    /// </summary>
    public static void DisagreePartyMatchInviteAll(Player entity)
    {
        UInt16 _method_call_code = 61;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreePartyMatchInviteAll(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // No field follows the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DisagreePartyMatchInviteAll, sharing code 61.
    /// </summary>
    public static void DisagreePartyMatchInviteAll(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 61;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreePartyMatchInviteAll(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 62 with one UInt16 Idx. Example: DelPartyMatchMember(p, 1) writes 62, p.ID, 1.
    /// </summary>
    public static void DelPartyMatchMember(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 62;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelPartyMatchMember(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt16 field.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DelPartyMatchMember, same code 62.
    /// </summary>
    public static void DelPartyMatchMember(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 62;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelPartyMatchMember(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 63 with one Byte Ready. The value is sent as given, so any byte from 0 to 255
    /// reaches the message without being limited to 0 or 1.
    /// </summary>
    public static void SetPartyMatchMemberState(Player entity, Byte Ready)
    {
        UInt16 _method_call_code = 63;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetPartyMatchMemberState(" + entity + ", " + Ready + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Ready is the only argument.
        ViSerializer<Byte>.Append(entity.RPC.OS, Ready);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of SetPartyMatchMemberState, sharing code 63.
    /// </summary>
    public static void SetPartyMatchMemberState(Player entity, Byte Ready, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 63;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetPartyMatchMemberState(" + entity + ", " + Ready + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<Byte>.Append(entity.RPC.OS, Ready);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 64 with one Byte AutoReady. It has its own code, so it is tracked apart from the
    /// Ready setting under 63 even though the payload shape is the same.
    /// </summary>
    public static void SetPartyMatchMemberAutoReady(Player entity, Byte AutoReady)
    {
        UInt16 _method_call_code = 64;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetPartyMatchMemberAutoReady(" + entity + ", " + AutoReady + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One Byte after the ID.
        ViSerializer<Byte>.Append(entity.RPC.OS, AutoReady);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of SetPartyMatchMemberAutoReady, same code 64.
    /// </summary>
    public static void SetPartyMatchMemberAutoReady(Player entity, Byte AutoReady, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 64;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetPartyMatchMemberAutoReady(" + entity + ", " + AutoReady + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<Byte>.Append(entity.RPC.OS, AutoReady);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 65 with a String named Entity; there is no UInt64 overload of ApplyPartyMatch
    /// here.
    /// </summary>
    public static void ApplyPartyMatch(Player entity, String Entity)
    {
        UInt16 _method_call_code = 65;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ApplyPartyMatch(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The String argument is the only field after the sender's ID.
        ViSerializer<String>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ApplyPartyMatch, sharing code 65.
    /// </summary>
    public static void ApplyPartyMatch(Player entity, String Entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 65;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ApplyPartyMatch(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 66 with one UInt16 Idx. Example: DelPartyMatchApply(p, 4) writes 66, p.ID, 4.
    /// </summary>
    public static void DelPartyMatchApply(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 66;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelPartyMatchApply(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt16 field.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DelPartyMatchApply, same code 66.
    /// </summary>
    public static void DelPartyMatchApply(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 66;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelPartyMatchApply(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 67 with a UInt64 target; the String overload uses 68, the same ID and name split
    /// as InvitePartyMatchMember.
    /// </summary>
    public static void RecommendPartyMatch(Player entity, UInt64 Entity)
    {
        UInt16 _method_call_code = 67;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> RecommendPartyMatch(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The UInt64 Entity argument, not the sending Player, is written here.
        ViSerializer<UInt64>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the UInt64 RecommendPartyMatch, sharing code 67.
    /// </summary>
    public static void RecommendPartyMatch(Player entity, UInt64 Entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 67;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> RecommendPartyMatch(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 68 with the target as a String. Example: RecommendPartyMatch(p, "abc") writes 68,
    /// p.ID, "abc".
    /// </summary>
    public static void RecommendPartyMatch(Player entity, String Entity)
    {
        UInt16 _method_call_code = 68;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> RecommendPartyMatch(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One String field after the ID.
        ViSerializer<String>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the String RecommendPartyMatch, same code 68.
    /// </summary>
    public static void RecommendPartyMatch(Player entity, String Entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 68;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> RecommendPartyMatch(" + entity + ", " + Entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Entity);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 69 with one UInt16 Idx, under the method name as spelled.
    /// </summary>
    public static void DelPartyMatchRecommand(Player entity, UInt16 Idx)
    {
        UInt16 _method_call_code = 69;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelPartyMatchRecommand(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt16 argument.
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DelPartyMatchRecommand, sharing code 69.
    /// </summary>
    public static void DelPartyMatchRecommand(Player entity, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 69;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DelPartyMatchRecommand(" + entity + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 71 with a UInt32 SpaceType followed by a List of UInt32. Example:
    /// SetPartyMatchSpace(p, 1, [10, 11]) writes 71, p.ID, 1, then the two-element list.
    /// </summary>
    public static void SetPartyMatchSpace(Player entity, UInt32 SpaceType, List<UInt32> SpaceList)
    {
        UInt16 _method_call_code = 71;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            // SpaceType shows as its number, but SpaceList shows only the list type name through
            // List<T>.ToString.
            ViDebuger.Info("Invoker >> SetPartyMatchSpace(" + entity + ", " + SpaceType + ", " + SpaceList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // SpaceType must precede SpaceList; both use the UInt32 serializer, one for a single value
        // and one for the list overload.
        ViSerializer<UInt32>.Append(entity.RPC.OS, SpaceType);
        ViSerializer<UInt32>.Append(entity.RPC.OS, SpaceList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of SetPartyMatchSpace, same code 71 and field order.
    /// </summary>
    public static void SetPartyMatchSpace(Player entity, UInt32 SpaceType, List<UInt32> SpaceList, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 71;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetPartyMatchSpace(" + entity + ", " + SpaceType + ", " + SpaceList + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, SpaceType);
        ViSerializer<UInt32>.Append(entity.RPC.OS, SpaceList);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 72 with no arguments. Start and end use separate codes, 72 and 73, so a pending
    /// start does not block an end.
    /// </summary>
    public static void StartPartyMatchMatching(Player entity)
    {
        UInt16 _method_call_code = 72;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> StartPartyMatchMatching(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // The message ends with the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of StartPartyMatchMatching, sharing code 72.
    /// </summary>
    public static void StartPartyMatchMatching(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 72;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> StartPartyMatchMatching(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 73 with no arguments: the code and the sender's ID.
    /// </summary>
    public static void EndPartyMatchMatching(Player entity)
    {
        UInt16 _method_call_code = 73;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> EndPartyMatchMatching(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // No payload follows the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of EndPartyMatchMatching, same code 73.
    /// </summary>
    public static void EndPartyMatchMatching(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 73;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> EndPartyMatchMatching(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 74 with a UInt64 GameID, then a Byte Ready. Example: SetMatchMemberState(p, 900,
    /// 1) writes 74, p.ID, 900, 1. It differs from SetPartyMatchMemberState (63) by code and by the
    /// added GameID.
    /// </summary>
    public static void SetMatchMemberState(Player entity, UInt64 GameID, Byte Ready)
    {
        UInt16 _method_call_code = 74;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetMatchMemberState(" + entity + ", " + GameID + ", " + Ready + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // GameID goes first and Ready second; that order is the message layout.
        ViSerializer<UInt64>.Append(entity.RPC.OS, GameID);
        ViSerializer<Byte>.Append(entity.RPC.OS, Ready);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of SetMatchMemberState, sharing code 74.
    /// </summary>
    public static void SetMatchMemberState(Player entity, UInt64 GameID, Byte Ready, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 74;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SetMatchMemberState(" + entity + ", " + GameID + ", " + Ready + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, GameID);
        ViSerializer<Byte>.Append(entity.RPC.OS, Ready);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 76 with one String Name. Example: CreateGuild(p, "abc") writes 76, p.ID, "abc";
    /// no length or character check is made on the name here.
    /// </summary>
    public static void CreateGuild(Player entity, String Name)
    {
        UInt16 _method_call_code = 76;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CreateGuild(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The name is the only argument.
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of CreateGuild, same code 76.
    /// </summary>
    public static void CreateGuild(Player entity, String Name, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 76;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> CreateGuild(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 77 with a UInt64 ID; the String overload uses 78, so applying by ID and by name
    /// are tracked apart.
    /// </summary>
    public static void ApplyGuild(Player entity, UInt64 ID)
    {
        UInt16 _method_call_code = 77;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ApplyGuild(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt64 after the ID.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the UInt64 ApplyGuild, sharing code 77.
    /// </summary>
    public static void ApplyGuild(Player entity, UInt64 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 77;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ApplyGuild(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 78 with a String Name. Example: ApplyGuild(p, "abc") writes 78, p.ID, "abc".
    /// </summary>
    public static void ApplyGuild(Player entity, String Name)
    {
        UInt16 _method_call_code = 78;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ApplyGuild(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One String field.
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the String ApplyGuild, same code 78.
    /// </summary>
    public static void ApplyGuild(Player entity, String Name, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 78;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ApplyGuild(" + entity + ", " + Name + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 79 with a UInt64 ID. The all form uses 80, and the disagree calls use 81 and 82,
    /// so these four are each tracked under their own code.
    /// </summary>
    public static void AgreeGuildApply(Player entity, UInt64 ID)
    {
        UInt16 _method_call_code = 79;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AgreeGuildApply(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt64 argument.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of AgreeGuildApply, sharing code 79.
    /// </summary>
    public static void AgreeGuildApply(Player entity, UInt64 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 79;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AgreeGuildApply(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 80 with no arguments; only the code and the ID are written.
    /// </summary>
    public static void AgreeGuildAllApply(Player entity)
    {
        UInt16 _method_call_code = 80;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AgreeGuildAllApply(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // Nothing follows the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of AgreeGuildAllApply, same code 80.
    /// </summary>
    public static void AgreeGuildAllApply(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 80;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AgreeGuildAllApply(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 81 with a UInt64 ID. Example: DisagreeGuildApply(p, 55) writes 81, p.ID, 55; a
    /// pending AgreeGuildApply for the same ID under 79 does not block it.
    /// </summary>
    public static void DisagreeGuildApply(Player entity, UInt64 ID)
    {
        UInt16 _method_call_code = 81;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreeGuildApply(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt64 field.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DisagreeGuildApply, sharing code 81.
    /// </summary>
    public static void DisagreeGuildApply(Player entity, UInt64 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 81;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreeGuildApply(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 82 with no arguments.
    /// </summary>
    public static void DisagreeGuildAllApply(Player entity)
    {
        UInt16 _method_call_code = 82;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreeGuildAllApply(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // The ID is the last value written.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DisagreeGuildAllApply, same code 82.
    /// </summary>
    public static void DisagreeGuildAllApply(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 82;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DisagreeGuildAllApply(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 83 with Title, then Content, both strings. Unlike SendMail it has no Target and
    /// no result hook, so its only tracking is the ACK entry.
    /// </summary>
    public static void GuildMail(Player entity, String Title, String Content)
    {
        UInt16 _method_call_code = 83;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> GuildMail(" + entity + ", " + Title + ", " + Content + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Title is written before Content; since both are strings, swapped call-site arguments
        // would compile and be sent swapped.
        ViSerializer<String>.Append(entity.RPC.OS, Title);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of GuildMail, sharing code 83.
    /// </summary>
    public static void GuildMail(Player entity, String Title, String Content, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 83;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> GuildMail(" + entity + ", " + Title + ", " + Content + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Title);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 84 with no arguments: the code and the sender's ID.
    /// </summary>
    public static void ExitGuild(Player entity)
    {
        UInt16 _method_call_code = 84;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ExitGuild(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // No field follows the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of ExitGuild, same code 84.
    /// </summary>
    public static void ExitGuild(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 84;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ExitGuild(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 85 with one UInt32 ID. Here ID is 32-bit, unlike the UInt64 IDs of the friend and
    /// guild calls.
    /// </summary>
    public static void AddHinted(Player entity, UInt32 ID)
    {
        UInt16 _method_call_code = 85;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AddHinted(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The UInt32 serializer is used to match the parameter type.
        ViSerializer<UInt32>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of AddHinted, sharing code 85.
    /// </summary>
    public static void AddHinted(Player entity, UInt32 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 85;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> AddHinted(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 86 with one UInt32 ID. The no-argument ClearHinted uses 87, so clearing one entry
    /// and clearing all are tracked separately.
    /// </summary>
    public static void ClearHinted(Player entity, UInt32 ID)
    {
        UInt16 _method_call_code = 86;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ClearHinted(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt32 argument after the ID.
        ViSerializer<UInt32>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the single-ID ClearHinted, same code 86.
    /// </summary>
    public static void ClearHinted(Player entity, UInt32 ID, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 86;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ClearHinted(" + entity + ", " + ID + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 87 with no arguments; overload resolution picks it when only the entity, or the
    /// entity and a callback, are passed.
    /// </summary>
    public static void ClearHinted(Player entity)
    {
        UInt16 _method_call_code = 87;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ClearHinted(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // The message ends at the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the no-argument ClearHinted, sharing code 87.
    /// </summary>
    public static void ClearHinted(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 87;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ClearHinted(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 88 with a signed Int16 Count. Example: BuyVIPDuration(p, 3) writes 88, p.ID, 3.
    /// Count is not checked here, so 0 or a negative value is sent as given.
    /// </summary>
    public static void BuyVIPDuration(Player entity, Int16 Count)
    {
        UInt16 _method_call_code = 88;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> BuyVIPDuration(" + entity + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Int16 limits Count to the range -32768 to 32767; a larger int reaching this method
        // through an unchecked cast arrives already wrapped.
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of BuyVIPDuration, same code 88.
    /// </summary>
    public static void BuyVIPDuration(Player entity, Int16 Count, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 88;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> BuyVIPDuration(" + entity + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 97 with a UInt32 Template and no count. The overload with a Count uses 98, so a
    /// pending single use does not block a counted use.
    /// </summary>
    public static void UseItem(Player entity, UInt32 Template)
    {
        UInt16 _method_call_code = 97;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> UseItem(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt32 field after the ID.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of UseItem without a count, sharing code 97.
    /// </summary>
    public static void UseItem(Player entity, UInt32 Template, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 97;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> UseItem(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 98 with Template, then an Int16 Count. Example: UseItem(p, 3001, 5) writes 98,
    /// p.ID, 3001, 5.
    /// </summary>
    public static void UseItem(Player entity, UInt32 Template, Int16 Count)
    {
        UInt16 _method_call_code = 98;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> UseItem(" + entity + ", " + Template + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Template comes first and Count second; Count is signed and not range-checked here.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the counted UseItem, same code 98.
    /// </summary>
    public static void UseItem(Player entity, UInt32 Template, Int16 Count, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 98;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> UseItem(" + entity + ", " + Template + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 101 with a UInt32 Template and a Byte Type. The overload that adds a Count uses
    /// 102.
    /// </summary>
    public static void BuyItem(Player entity, UInt32 Template, Byte Type)
    {
        UInt16 _method_call_code = 101;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> BuyItem(" + entity + ", " + Template + ", " + Type + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Template is written before Type.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Byte>.Append(entity.RPC.OS, Type);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of BuyItem without a count, sharing code 101.
    /// </summary>
    public static void BuyItem(Player entity, UInt32 Template, Byte Type, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 101;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> BuyItem(" + entity + ", " + Template + ", " + Type + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Byte>.Append(entity.RPC.OS, Type);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 102 with Template, Type and an Int16 Count, in that order. Example: BuyItem(p,
    /// 3001, 2, 5) writes 102, p.ID, 3001, 2, 5.
    /// </summary>
    public static void BuyItem(Player entity, UInt32 Template, Byte Type, Int16 Count)
    {
        UInt16 _method_call_code = 102;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> BuyItem(" + entity + ", " + Template + ", " + Type + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The three fields keep the parameter order; inserting Count between Template and Type
        // would change the layout.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Byte>.Append(entity.RPC.OS, Type);
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the counted BuyItem, same code 102.
    /// </summary>
    public static void BuyItem(Player entity, UInt32 Template, Byte Type, Int16 Count, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 102;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> BuyItem(" + entity + ", " + Template + ", " + Type + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Byte>.Append(entity.RPC.OS, Type);
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 103 with a UInt32 Template; the counted SellItem uses 104. This mirrors the
    /// UseItem split, but without the Type byte that BuyItem carries.
    /// </summary>
    public static void SellItem(Player entity, UInt32 Template)
    {
        UInt16 _method_call_code = 103;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SellItem(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt32 field.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of SellItem without a count, sharing code 103.
    /// </summary>
    public static void SellItem(Player entity, UInt32 Template, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 103;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SellItem(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 104 with Template then Int16 Count. Example: SellItem(p, 3001, 2) writes 104,
    /// p.ID, 3001, 2.
    /// </summary>
    public static void SellItem(Player entity, UInt32 Template, Int16 Count)
    {
        UInt16 _method_call_code = 104;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SellItem(" + entity + ", " + Template + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Template first, then Count; a negative Count is passed through unchanged.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the counted SellItem, same code 104.
    /// </summary>
    public static void SellItem(Player entity, UInt32 Template, Int16 Count, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 104;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SellItem(" + entity + ", " + Template + ", " + Count + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Int16>.Append(entity.RPC.OS, Count);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 105 with one UInt32 Template. It has the same field shape as SkinExchange (106);
    /// only the code separates them.
    /// </summary>
    public static void HeroExchange(Player entity, UInt32 Template)
    {
        UInt16 _method_call_code = 105;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> HeroExchange(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt32 argument.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of HeroExchange, sharing code 105.
    /// </summary>
    public static void HeroExchange(Player entity, UInt32 Template, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 105;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> HeroExchange(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 106 with one UInt32 Template. Example: SkinExchange(p, 70) writes 106, p.ID, 70.
    /// </summary>
    public static void SkinExchange(Player entity, UInt32 Template)
    {
        UInt16 _method_call_code = 106;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SkinExchange(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // One UInt32 field after the ID.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of SkinExchange, same code 106.
    /// </summary>
    public static void SkinExchange(Player entity, UInt32 Template, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 106;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> SkinExchange(" + entity + ", " + Template + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 107 with a UInt32 Template and a Byte Idx. Here Idx is a byte, unlike the UInt16
    /// Idx of most other calls, so it only holds values from 0 to 255.
    /// </summary>
    public static void DressSkin(Player entity, UInt32 Template, Byte Idx)
    {
        UInt16 _method_call_code = 107;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DressSkin(" + entity + ", " + Template + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Template precedes Idx.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Byte>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of DressSkin, sharing code 107.
    /// </summary>
    public static void DressSkin(Player entity, UInt32 Template, Byte Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 107;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> DressSkin(" + entity + ", " + Template + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<Byte>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 108 with a UInt32 Template and a UInt16 Idx. Example: Exchange(p, 3001, 1) writes
    /// 108, p.ID, 3001, 1.
    /// </summary>
    public static void Exchange(Player entity, UInt32 Template, UInt16 Idx)
    {
        UInt16 _method_call_code = 108;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> Exchange(" + entity + ", " + Template + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Template first, then Idx as UInt16.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of Exchange, same code 108.
    /// </summary>
    public static void Exchange(Player entity, UInt32 Template, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 108;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> Exchange(" + entity + ", " + Template + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 109 with no arguments: the code and the sender's ID only.
    /// </summary>
    public static void TakeLoginReward(Player entity)
    {
        UInt16 _method_call_code = 109;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeLoginReward(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // Nothing is appended after the ID.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of TakeLoginReward, sharing code 109; while 109 is recorded, repeated taps
    /// from either overload are refused as busy.
    /// </summary>
    public static void TakeLoginReward(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 109;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeLoginReward(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 110 with a UInt32 Template and a UInt16 Idx, the same shape as Exchange but under
    /// its own code.
    /// </summary>
    public static void TakeActivityReward(Player entity, UInt32 Template, UInt16 Idx)
    {
        UInt16 _method_call_code = 110;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeActivityReward(" + entity + ", " + Template + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Template is written before Idx.
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of TakeActivityReward, same code 110.
    /// </summary>
    public static void TakeActivityReward(Player entity, UInt32 Template, UInt16 Idx, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 110;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeActivityReward(" + entity + ", " + Template + ", " + Idx + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, Template);
        ViSerializer<UInt16>.Append(entity.RPC.OS, Idx);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 115 with a UInt32 ID and a signed Int32 Level. Example: TakeGoalReward(p, 8, 3)
    /// writes 115, p.ID, 8, 3. The no-argument TakeGoalAllReward uses 116.
    /// </summary>
    public static void TakeGoalReward(Player entity, UInt32 ID, Int32 Level)
    {
        UInt16 _method_call_code = 115;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeGoalReward(" + entity + ", " + ID + ", " + Level + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // ID precedes Level; Level is signed and is not range-checked here.
        ViSerializer<UInt32>.Append(entity.RPC.OS, ID);
        ViSerializer<Int32>.Append(entity.RPC.OS, Level);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of TakeGoalReward, sharing code 115.
    /// </summary>
    public static void TakeGoalReward(Player entity, UInt32 ID, Int32 Level, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 115;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeGoalReward(" + entity + ", " + ID + ", " + Level + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt32>.Append(entity.RPC.OS, ID);
        ViSerializer<Int32>.Append(entity.RPC.OS, Level);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 116 with no arguments; a pending single TakeGoalReward under 115 does not block
    /// it.
    /// </summary>
    public static void TakeGoalAllReward(Player entity)
    {
        UInt16 _method_call_code = 116;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeGoalAllReward(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        // The ID is the last field.
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of TakeGoalAllReward, same code 116.
    /// </summary>
    public static void TakeGoalAllReward(Player entity, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 116;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> TakeGoalAllReward(" + entity + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 117 with a recipient Name and then Content, both strings. The overload taking a
    /// UInt64 ID uses 118, so a chat by name and one by ID can be outstanding together.
    /// </summary>
    public static void ChatTo(Player entity, String Name, String Content)
    {
        UInt16 _method_call_code = 117;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ChatTo(" + entity + ", " + Name + ", " + Content + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // Name is written before Content; since both are strings, swapped call-site arguments
        // compile and are sent swapped.
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the by-name ChatTo, sharing code 117; while 117 is recorded, a second
    /// by-name message from either overload is refused as busy.
    /// </summary>
    public static void ChatTo(Player entity, String Name, String Content, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 117;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ChatTo(" + entity + ", " + Name + ", " + Content + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<String>.Append(entity.RPC.OS, Name);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Sends code 118 with a UInt64 ID and then the Content string. Example: ChatTo(p, 7, "hi")
    /// writes 118, p.ID, 7, "hi".
    /// </summary>
    public static void ChatTo(Player entity, UInt64 ID, String Content)
    {
        UInt16 _method_call_code = 118;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ChatTo(" + entity + ", " + ID + ", " + Content + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        // The UInt64 recipient ID comes first and the String content second, so this message
        // differs from code 117 in both its code and its first field's type.
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }

    /// <summary>
    /// Callback twin of the by-ID ChatTo, same code 118 and the same ID-then-Content order.
    /// </summary>
    public static void ChatTo(Player entity, UInt64 ID, String Content, ViEntityACK.DeleACKCallback callback)
    {
        UInt16 _method_call_code = 118;
        if (ViDebuger.LogLevel == ViLogLevel.ALL)
        {
            ViDebuger.Info("Invoker >> ChatTo(" + entity + ", " + ID + ", " + Content + ")");
        }
        if (entity == null)
        {
            return;
        }
        if (!entity.RPC.Active)
        {
            return;
        }
        if (entity.RPC.ACK.Has(_method_call_code))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(_method_call_code, callback);
        entity.RPC.PreMessage(entity, _method_call_code);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(_method_call_code);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);
        ViSerializer<String>.Append(entity.RPC.OS, Content);
        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, _method_call_code);
        return;
    }
}
