/*
 * Turns text commands aimed at a Player into outgoing messages, and turns three text commands into
 * calls on the Player itself. Start registers Exec with ViEntityCommandInvoker and binds each
 * command name to one handler, with some names bound to several handlers that differ in argument
 * shape. Exec narrows a ViEntity to Player and hands the name and argument strings to the generic
 * base dispatcher. Each Center handler parses its arguments with ViSerializer reads in a fixed
 * order, rejects leftovers, logs at Info level, then writes the ushort 60035, its own command
 * number, entity.ID and the parsed values to entity.RPC.OS and calls SendMessage. Each Client
 * handler parses the same way but calls a Player method instead of sending.
 */
using System.Collections.Generic;

/// <summary>
/// Every member is static. The Player type argument ties the inherited AddFunc and the generic Exec
/// to handlers whose signature is (Player, List&lt;string&gt;) and which return bool.
/// </summary>
public class PlayerCommandInvoker : ViEntityCommandInvoker<Player>
{
    /// <summary>
    /// Registers the dispatcher, then one AddFunc per handler in index order. Several names are
    /// bound more than once: .PrintProperty, .PrintComponentProperty, .PrintAccountProperty,
    /// .AddFriend, .DelFriend, .DelBlackFriend, .InvitePartyMatchMember, .RecommendPartyMatch,
    /// .ApplyGuild, .ClearHinted, .UseItem, .DelItem, .BuyItem, .SellItem, .AddMail, .CacheMail,
    /// .AddItems and .ChatTo twice, .FriendInvite and .AddItem four times. Handlers sharing a name
    /// differ in argument count or types, and each returns false for arguments that don't fit its
    /// own shape. Calling Start twice repeats every registration call.
    /// </summary>
    public static void Start()
    {
        // Exec has two overloads in this class; which one the method group binds to is decided by
        // the delegate type that Register's parameter declares.
        ViEntityCommandInvoker.Register(Exec);
        // The command number each Center handler writes equals the index in its name, and the
        // registrations run in that same order, from Center_0 writing 0 up to Center_118 writing
        // 118.
        AddFunc(".ModLevel", Center_0_ModLevel);
        AddFunc(".ModJinBi", Center_1_ModJinBi);
        AddFunc(".ModZuanShi", Center_2_ModZuanShi);
        AddFunc(".ModDianQuan", Center_3_ModDianQuan);
        AddFunc(".SetLoginCount", Center_4_SetLoginCount);
        AddFunc(".SetAccumulateLoginDayCount", Center_5_SetAccumulateLoginDayCount);
        AddFunc(".ModAccumulateLoginDayCount", Center_6_ModAccumulateLoginDayCount);
        AddFunc(".SetAccumulateOnlineDuration", Center_7_SetAccumulateOnlineDuration);
        AddFunc(".ModAccumulateOnlineDuration", Center_8_ModAccumulateOnlineDuration);
        AddFunc(".SetDayOnlineDuration", Center_9_SetDayOnlineDuration);
        AddFunc(".OnNewDay", Center_10_OnNewDay);
        AddFunc(".OnNewWeek", Center_11_OnNewWeek);
        AddFunc(".OnNewMonth", Center_12_OnNewMonth);
        AddFunc(".PrintProperty", Center_13_PrintProperty);
        // Second binding of .PrintProperty. Center_13 reads nothing, so any argument leaves
        // RemainLength above zero and it returns false; Center_14 reads one string and fails on an
        // empty list only if its string read fails.
        AddFunc(".PrintProperty", Center_14_PrintProperty);
        AddFunc(".PrintComponentProperty", Center_15_PrintComponentProperty);
        AddFunc(".PrintComponentProperty", Center_16_PrintComponentProperty);
        AddFunc(".PrintAccountProperty", Center_17_PrintAccountProperty);
        AddFunc(".PrintAccountProperty", Center_18_PrintAccountProperty);
        AddFunc(".Ping", Center_19_Ping);
        AddFunc(".SetIcon", Center_20_SetIcon);
        AddFunc(".SetIdentification", Center_21_SetIdentification);
        AddFunc(".AddFriend", Center_22_AddFriend);
        AddFunc(".AddFriend", Center_23_AddFriend);
        AddFunc(".DelFriend", Center_24_DelFriend);
        AddFunc(".DelFriend", Center_25_DelFriend);
        AddFunc(".SetFriendNote", Center_26_SetFriendNote);
        AddFunc(".AddBlackFriend", Center_27_AddBlackFriend);
        AddFunc(".DelBlackFriend", Center_28_DelBlackFriend);
        AddFunc(".DelBlackFriend", Center_29_DelBlackFriend);
        AddFunc(".ChatToFriend", Center_30_ChatToFriend);
        AddFunc(".FriendInvite", Center_31_FriendInvite);
        // .FriendInvite has four handlers: a single ulong (31), a list of ulong (32), a single
        // string (33) and a list of strings (34).
        AddFunc(".FriendInvite", Center_32_FriendInvite);
        AddFunc(".FriendInvite", Center_33_FriendInvite);
        AddFunc(".FriendInvite", Center_34_FriendInvite);
        AddFunc(".FriendInviteRound", Center_35_FriendInviteRound);
        AddFunc(".FriendInviteeListUpdate", Center_36_FriendInviteeListUpdate);
        AddFunc(".FriendInvitedResponse", Center_37_FriendInvitedResponse);
        AddFunc(".FriendInvitedResponseAll", Center_38_FriendInvitedResponseAll);
        AddFunc(".ReadMail", Center_39_ReadMail);
        AddFunc(".ReadMails", Center_40_ReadMails);
        AddFunc(".ReadAllMail", Center_41_ReadAllMail);
        AddFunc(".DeleteMail", Center_42_DeleteMail);
        AddFunc(".DeleteMails", Center_43_DeleteMails);
        AddFunc(".DeleteAllMail", Center_44_DeleteAllMail);
        AddFunc(".ReceiveMail", Center_45_ReceiveMail);
        AddFunc(".ReceiveMails", Center_46_ReceiveMails);
        AddFunc(".ReceiveAllMail", Center_47_ReceiveAllMail);
        AddFunc(".SendMail", Center_48_SendMail);
        AddFunc(".AddMail", Center_49_AddMail);
        AddFunc(".AddMail", Center_50_AddMail);
        AddFunc(".CacheMail", Center_51_CacheMail);
        AddFunc(".CacheMail", Center_52_CacheMail);
        AddFunc(".CreatePartyMatch", Center_53_CreatePartyMatch);
        AddFunc(".ExitPartyMatch", Center_54_ExitPartyMatch);
        AddFunc(".InvitePartyMatchMember", Center_55_InvitePartyMatchMember);
        AddFunc(".InvitePartyMatchMember", Center_56_InvitePartyMatchMember);
        AddFunc(".CancelInvitePartyMatchMember", Center_57_CancelInvitePartyMatchMember);
        AddFunc(".CancelInvitePartyMatchMemberAll", Center_58_CancelInvitePartyMatchMemberAll);
        AddFunc(".AgreePartyMatchInvite", Center_59_AgreePartyMatchInvite);
        AddFunc(".DisagreePartyMatchInvite", Center_60_DisagreePartyMatchInvite);
        AddFunc(".DisagreePartyMatchInviteAll", Center_61_DisagreePartyMatchInviteAll);
        AddFunc(".DelPartyMatchMember", Center_62_DelPartyMatchMember);
        AddFunc(".SetPartyMatchMemberState", Center_63_SetPartyMatchMemberState);
        AddFunc(".SetPartyMatchMemberAutoReady", Center_64_SetPartyMatchMemberAutoReady);
        AddFunc(".ApplyPartyMatch", Center_65_ApplyPartyMatch);
        AddFunc(".DelPartyMatchApply", Center_66_DelPartyMatchApply);
        AddFunc(".RecommendPartyMatch", Center_67_RecommendPartyMatch);
        AddFunc(".RecommendPartyMatch", Center_68_RecommendPartyMatch);
        AddFunc(".DelPartyMatchRecommand", Center_69_DelPartyMatchRecommand);
        AddFunc(".EnterPartyMatch", Center_70_EnterPartyMatch);
        AddFunc(".SetPartyMatchSpace", Center_71_SetPartyMatchSpace);
        AddFunc(".StartPartyMatchMatching", Center_72_StartPartyMatchMatching);
        AddFunc(".EndPartyMatchMatching", Center_73_EndPartyMatchMatching);
        AddFunc(".SetMatchMemberState", Center_74_SetMatchMemberState);
        AddFunc(".UpdatePVPMatcher", Center_75_UpdatePVPMatcher);
        AddFunc(".CreateGuild", Center_76_CreateGuild);
        AddFunc(".ApplyGuild", Center_77_ApplyGuild);
        AddFunc(".ApplyGuild", Center_78_ApplyGuild);
        AddFunc(".AgreeGuildApply", Center_79_AgreeGuildApply);
        AddFunc(".AgreeGuildAllApply", Center_80_AgreeGuildAllApply);
        AddFunc(".DisagreeGuildApply", Center_81_DisagreeGuildApply);
        AddFunc(".DisagreeGuildAllApply", Center_82_DisagreeGuildAllApply);
        AddFunc(".GuildMail", Center_83_GuildMail);
        AddFunc(".ExitGuild", Center_84_ExitGuild);
        AddFunc(".AddHinted", Center_85_AddHinted);
        AddFunc(".ClearHinted", Center_86_ClearHinted);
        AddFunc(".ClearHinted", Center_87_ClearHinted);
        AddFunc(".BuyVIPDuration", Center_88_BuyVIPDuration);
        AddFunc(".ModVIPDuration", Center_89_ModVIPDuration);
        AddFunc(".SetVIPDuration", Center_90_SetVIPDuration);
        AddFunc(".AddItem", Center_91_AddItem);
        AddFunc(".AddItem", Center_92_AddItem);
        // .AddItem has four handlers: uint ID alone (91), uint ID plus short count (92), string
        // name alone (93) and string name plus short count (94). The one-argument and two-argument
        // forms are separated by the RemainLength check.
        AddFunc(".AddItem", Center_93_AddItem);
        AddFunc(".AddItem", Center_94_AddItem);
        AddFunc(".AddItems", Center_95_AddItems);
        AddFunc(".AddItems", Center_96_AddItems);
        AddFunc(".UseItem", Center_97_UseItem);
        AddFunc(".UseItem", Center_98_UseItem);
        AddFunc(".DelItem", Center_99_DelItem);
        AddFunc(".DelItem", Center_100_DelItem);
        AddFunc(".BuyItem", Center_101_BuyItem);
        AddFunc(".BuyItem", Center_102_BuyItem);
        AddFunc(".SellItem", Center_103_SellItem);
        AddFunc(".SellItem", Center_104_SellItem);
        AddFunc(".HeroExchange", Center_105_HeroExchange);
        AddFunc(".SkinExchange", Center_106_SkinExchange);
        AddFunc(".DressSkin", Center_107_DressSkin);
        AddFunc(".Exchange", Center_108_Exchange);
        AddFunc(".TakeLoginReward", Center_109_TakeLoginReward);
        AddFunc(".TakeActivityReward", Center_110_TakeActivityReward);
        AddFunc(".AddGoal", Center_111_AddGoal);
        AddFunc(".DelGoal", Center_112_DelGoal);
        AddFunc(".DelAllGoal", Center_113_DelAllGoal);
        AddFunc(".CompleteGoal", Center_114_CompleteGoal);
        AddFunc(".TakeGoalReward", Center_115_TakeGoalReward);
        AddFunc(".TakeGoalAllReward", Center_116_TakeGoalAllReward);
        AddFunc(".ChatTo", Center_117_ChatTo);
        AddFunc(".ChatTo", Center_118_ChatTo);
        // The three names with a slash prefix go to Client handlers, which neither log nor send;
        // they parse and then call a method on the Player.
        AddFunc("/OnChatToSelf", Client_0_OnChatToSelf);
        AddFunc("/OnSelfChatTo", Client_1_OnSelfChatTo);
        AddFunc("/OnChat", Client_2_OnChat);
    }

    /// <summary>
    /// The call is qualified with the generic base type on purpose. An unqualified Exec(entity,
    /// name, paramList) inside this class would resolve to this very overload, because a Player
    /// argument matches it best, and would recurse until the stack overflows.
    /// </summary>
    public static bool Exec(Player entity, string name, List<string> paramList)
    {
        return ViEntityCommandInvoker<Player>.Exec(entity, name, paramList);
    }

    /// <summary>
    /// Accepts the base ViEntity type for callers that don't hold a Player. The as-cast gives null
    /// both for a null entity and for an entity of another type, and in either case the method
    /// returns false without dispatching anything.
    /// </summary>
    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        Player player = entity as Player;

        if (player == null)
        {
            return false;
        }

        // player is statically a Player here, so overload resolution picks Exec(Player, string,
        // List<string>) above and not this method again.
        return Exec(player, name, paramList);
    }

    /// <summary>
    /// Sends command 0 with one short level. A short holds -32768 to 32767, so a level of 40000
    /// cannot be represented. With exactly one argument the read consumes it and RemainLength is 0.
    /// A second argument leaves RemainLength above zero and the method returns false before
    /// anything is logged or sent.
    /// </summary>
    private static bool Center_0_ModLevel(Player entity, List<string> paramList)
    {
        // A new stream is created on every call, so no parsing position carries over from one
        // command to the next; Init binds it to this call's paramList.
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        short level = 0;
        // A failed read returns at once, so a missing or unparsable level never reaches the log or
        // entity.RPC.
        if (!ViSerializer<short>.Read(stringIStream, ref level)) { return false; }

        // Requiring the stream to be fully consumed makes the argument count exact. Too many
        // strings fails the call here instead of silently ignoring the extras, which matters for
        // names that have a same-named handler taking more arguments.
        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        // The test is equality, not a threshold, so the line is built and written only when the
        // level is exactly Info; at any other level the string concatenation is skipped.
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ModLevel(" + entity + ", " + level + ")");
        }
        // All writes to entity.RPC happen after every parse and check has passed, between
        // ResetSendStream and SendMessage, so a call that returns false never touches it.
        entity.RPC.ResetSendStream();
        // The (ushort) cast matters. Without it the literal is an int, and a different Append
        // overload would be chosen if one exists. Every Center handler opens with this same value
        // before its command number.
        entity.RPC.OS.Append((ushort)60035);

        // Declaring command as a ushort variable, not passing the literal 0, makes it go through
        // the ushort Append overload like the 60035 before it.
        ushort command = 0;
        entity.RPC.OS.Append(command);
        // entity.ID always follows the command number, so the per-command payload starts at the
        // same position in every Center message.
        entity.RPC.OS.Append(entity.ID);
        // The value is appended through the same ViSerializer<short> that read it, so the type
        // parsed and the type written cannot drift apart.
        ViSerializer<short>.Append(entity.RPC.OS, level);

        // SendMessage is called once per successful call, and true is returned only after it.
        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 1 with one long jinBi, covering -9223372036854775808 to 9223372036854775807, so a
    /// negative amount parses as readily as a positive one. For an argument of 500 the Info line is
    /// GM &gt;&gt; ModJinBi( followed by the entity's string form, a comma and 500.
    /// </summary>
    private static bool Center_1_ModJinBi(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long jinBi = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref jinBi)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        // The entity is concatenated through its own ToString, so the log shows whatever the
        // Player type prints for itself.
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ModJinBi(" + entity + ", " + jinBi + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 1;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, jinBi);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 2 with one long zuanShi. Read, log and append all use long, so a value such as
    /// 3000000000, beyond the int range, still fits the read.
    /// </summary>
    private static bool Center_2_ModZuanShi(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long zuanShi = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref zuanShi)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ModZuanShi(" + entity + ", " + zuanShi + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 2;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, zuanShi);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 3 with one long dianQuan. A failed parse, a missing argument or an extra one each
    /// return false, and because logging comes after the RemainLength check, none of those cases is
    /// logged.
    /// </summary>
    private static bool Center_3_ModDianQuan(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long dianQuan = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref dianQuan)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ModDianQuan(" + entity + ", " + dianQuan + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 3;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, dianQuan);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 4 with a long count. Center_5 and Center_6 take a short count instead, so 40000 fits
    /// here but would fall outside the range of their reads.
    /// </summary>
    private static bool Center_4_SetLoginCount(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long count = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref count)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetLoginCount(" + entity + ", " + count + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 4;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, count);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 5 with a short count limited to -32768..32767. Its payload has the same shape as
    /// Center_6; the two messages differ only in the command value, 5 against 6.
    /// </summary>
    private static bool Center_5_SetAccumulateLoginDayCount(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        short count = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref count)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetAccumulateLoginDayCount(" + entity + ", " + count + ")");
        }
        // Same header sequence as every Center handler; only the value assigned to command below
        // makes this message command 5.
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 5;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<short>.Append(entity.RPC.OS, count);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 6, the counterpart of Center_5 with the same short count. Nothing here keeps count
    /// positive, so -3 is parsed and sent as given.
    /// </summary>
    private static bool Center_6_ModAccumulateLoginDayCount(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        short count = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref count)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ModAccumulateLoginDayCount(" + entity + ", " + count + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 6;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<short>.Append(entity.RPC.OS, count);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 7 with a long duration. Center_7, Center_8 and Center_9 each take one long duration,
    /// so their messages share one payload layout and differ only in the command value: 7, 8 or 9.
    /// </summary>
    private static bool Center_7_SetAccumulateOnlineDuration(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long duration = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref duration)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetAccumulateOnlineDuration(" + entity + ", " + duration + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 7;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, duration);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 8 with a long duration. long is signed and no bound is checked, so a negative
    /// duration such as -60 is parsed and sent unchanged.
    /// </summary>
    private static bool Center_8_ModAccumulateOnlineDuration(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long duration = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref duration)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ModAccumulateOnlineDuration(" + entity + ", " + duration + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 8;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, duration);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 9 with a long duration. The log concatenates the number in its default string form,
    /// so an argument of 3600 appears as 3600.
    /// </summary>
    private static bool Center_9_SetDayOnlineDuration(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long duration = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref duration)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetDayOnlineDuration(" + entity + ", " + duration + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 9;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, duration);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 10 with a short yearDay. A short comfortably holds 1 through 366, but nothing here
    /// checks that range, so 0 or a negative value is sent as given.
    /// </summary>
    private static bool Center_10_OnNewDay(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        short yearDay = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref yearDay)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> OnNewDay(" + entity + ", " + yearDay + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 10;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<short>.Append(entity.RPC.OS, yearDay);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 11 with no arguments. Since nothing is read, the RemainLength check alone decides:
    /// an empty list sends, and any argument at all returns false. The message ends right after
    /// entity.ID.
    /// </summary>
    private static bool Center_11_OnNewWeek(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> OnNewWeek(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 11;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 12 with no arguments; the same empty-list rule as Center_11 applies, and the message
    /// carries only the header, the command value and entity.ID.
    /// </summary>
    private static bool Center_12_OnNewMonth(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> OnNewMonth(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 12;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 13, the no-argument form of .PrintProperty. Sharing its name with Center_14, it
    /// accepts only an empty list because any string would be left unread.
    /// </summary>
    private static bool Center_13_PrintProperty(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> PrintProperty(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 13;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 14, .PrintProperty with one string. propertyName starts as null and is used only
    /// after the read reports success, so the null is never logged or appended.
    /// </summary>
    private static bool Center_14_PrintProperty(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string propertyName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref propertyName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> PrintProperty(" + entity + ", " + propertyName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 14;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, propertyName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 15, .PrintComponentProperty with componentName only. A second string would be left
    /// unread, making RemainLength non-zero, so two-string calls fail here; Center_16 takes that
    /// shape.
    /// </summary>
    private static bool Center_15_PrintComponentProperty(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string componentName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref componentName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> PrintComponentProperty(" + entity + ", " + componentName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 15;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, componentName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 16 with componentName followed by propertyName, read, logged and appended in that
    /// order. Both are strings, so swapping either pair of lines would still compile while changing
    /// which value occupies which position.
    /// </summary>
    private static bool Center_16_PrintComponentProperty(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string componentName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref componentName)) { return false; }
        string propertyName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref propertyName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> PrintComponentProperty(" + entity + ", " + componentName + ", " + propertyName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 16;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, componentName);
        // propertyName is appended after componentName to keep the read order.
        ViSerializer<string>.Append(entity.RPC.OS, propertyName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 17, the no-argument .PrintAccountProperty; only an empty argument list gets past the
    /// RemainLength check.
    /// </summary>
    private static bool Center_17_PrintAccountProperty(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> PrintAccountProperty(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 17;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 18, .PrintAccountProperty with one string propertyName, the same split as Center_13
    /// and Center_14.
    /// </summary>
    private static bool Center_18_PrintAccountProperty(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string propertyName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref propertyName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> PrintAccountProperty(" + entity + ", " + propertyName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 18;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, propertyName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 19 with a long gmTimestamp. The value comes from the arguments rather than from any
    /// clock in this method, so the caller supplies it, and it is logged and appended as given.
    /// </summary>
    private static bool Center_19_Ping(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long gmTimestamp = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref gmTimestamp)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> Ping(" + entity + ", " + gmTimestamp + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 19;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, gmTimestamp);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 20 with a ushort icon. The range is 0 to 65535, so a negative value such as -1 has
    /// no ushort form.
    /// </summary>
    private static bool Center_20_SetIcon(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort icon = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref icon)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetIcon(" + entity + ", " + icon + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 20;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, icon);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 21 with a byte identification, 0 to 255; 256 does not fit a byte.
    /// </summary>
    private static bool Center_21_SetIdentification(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        byte identification = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref identification)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetIdentification(" + entity + ", " + identification + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 21;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<byte>.Append(entity.RPC.OS, identification);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 22, .AddFriend by ulong friendID. A ulong covers 0 to 18446744073709551615, so no
    /// negative ID fits. Center_23 is the string form registered under the same name.
    /// </summary>
    private static bool Center_22_AddFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong friendID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref friendID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddFriend(" + entity + ", " + friendID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 22;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, friendID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 23, .AddFriend by playerName. Both .AddFriend handlers take exactly one argument and
    /// differ only in the type read: ulong there, string here.
    /// </summary>
    private static bool Center_23_AddFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddFriend(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 23;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 24, .DelFriend by ulong friendID, the same payload layout as Center_22 under a
    /// different command value.
    /// </summary>
    private static bool Center_24_DelFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong friendID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref friendID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelFriend(" + entity + ", " + friendID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 24;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, friendID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 25, .DelFriend by playerName, mirroring Center_23 with command 25.
    /// </summary>
    private static bool Center_25_DelFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelFriend(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 25;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 26 with a ulong playerID followed by a string note. The ID is read, logged and
    /// appended before the note, so the argument list must put the ID first.
    /// </summary>
    private static bool Center_26_SetFriendNote(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong playerID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref playerID)) { return false; }
        string note = null;
        if (!ViSerializer<string>.Read(stringIStream, ref note)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetFriendNote(" + entity + ", " + playerID + ", " + note + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 26;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, playerID);
        // The note goes after the ID, matching the read order above.
        ViSerializer<string>.Append(entity.RPC.OS, note);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 27, .AddBlackFriend by playerName only. Start registers no ulong form for this name,
    /// unlike .DelBlackFriend, which has both.
    /// </summary>
    private static bool Center_27_AddBlackFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddBlackFriend(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 27;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 28, .DelBlackFriend by ulong friendID.
    /// </summary>
    private static bool Center_28_DelBlackFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong friendID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref friendID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelBlackFriend(" + entity + ", " + friendID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 28;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, friendID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 29, .DelBlackFriend by playerName string; shares its name with Center_28 and differs
    /// only in the type read.
    /// </summary>
    private static bool Center_29_DelBlackFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelBlackFriend(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 29;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 30 with a single ulong friendID; no text is parsed or sent with it.
    /// </summary>
    private static bool Center_30_ChatToFriend(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong friendID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref friendID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ChatToFriend(" + entity + ", " + friendID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 30;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, friendID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 31, .FriendInvite with one ulong playerID; the list and name variants are Center_32
    /// to Center_34.
    /// </summary>
    private static bool Center_31_FriendInvite(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong playerID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref playerID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> FriendInvite(" + entity + ", " + playerID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 31;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, playerID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 32, .FriendInvite with a List&lt;ulong&gt;. The list variable starts as null and is
    /// filled through the list overload of ViSerializer&lt;ulong&gt;.Read.
    /// </summary>
    private static bool Center_32_FriendInvite(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        List<ulong> playerIDList = null;
        if (!ViSerializer<ulong>.Read(stringIStream, ref playerIDList)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            // A List<T> concatenated into a string prints its type name through List<T>.ToString,
            // not its items, so the IDs do not appear in this log line.
            ViDebuger.Info("GM >> FriendInvite(" + entity + ", " + playerIDList + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 32;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        // The list is written with the matching list overload of Append, keeping the read and
        // write shapes the same.
        ViSerializer<ulong>.Append(entity.RPC.OS, playerIDList);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 33, .FriendInvite with one string playerName.
    /// </summary>
    private static bool Center_33_FriendInvite(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> FriendInvite(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 33;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 34, .FriendInvite with a List&lt;string&gt; of names. As in Center_32, the log line
    /// shows the list's type name rather than the names.
    /// </summary>
    private static bool Center_34_FriendInvite(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        List<string> playerNameList = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerNameList)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> FriendInvite(" + entity + ", " + playerNameList + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 34;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerNameList);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 35 with no arguments; the payload ends at entity.ID.
    /// </summary>
    private static bool Center_35_FriendInviteRound(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> FriendInviteRound(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 35;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 36 with no arguments, under the same empty-list rule.
    /// </summary>
    private static bool Center_36_FriendInviteeListUpdate(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> FriendInviteeListUpdate(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 36;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 37 with a ushort friendInvitedID followed by a byte agree. agree is a byte, not a
    /// bool, so any value from 0 to 255 passes; nothing here narrows it to 0 or 1.
    /// </summary>
    private static bool Center_37_FriendInvitedResponse(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort friendInvitedID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref friendInvitedID)) { return false; }
        byte agree = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref agree)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> FriendInvitedResponse(" + entity + ", " + friendInvitedID + ", " + agree + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 37;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, friendInvitedID);
        // agree follows the ID, the same order in which the two were read.
        ViSerializer<byte>.Append(entity.RPC.OS, agree);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 38 with only the byte agree, sent without any ID.
    /// </summary>
    private static bool Center_38_FriendInvitedResponseAll(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        byte agree = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref agree)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> FriendInvitedResponseAll(" + entity + ", " + agree + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 38;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<byte>.Append(entity.RPC.OS, agree);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 39 with one ushort mailID, so 65535 is the largest ID that fits. The list forms in
    /// Center_40, Center_43 and Center_46 also use ushort.
    /// </summary>
    private static bool Center_39_ReadMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort mailID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref mailID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ReadMail(" + entity + ", " + mailID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 39;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, mailID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 40 with a List&lt;ushort&gt; mailIDList; the list read and the list append use the
    /// same element type.
    /// </summary>
    private static bool Center_40_ReadMails(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        List<ushort> mailIDList = null;
        if (!ViSerializer<ushort>.Read(stringIStream, ref mailIDList)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            // The list prints as its type name here, not its IDs, because List<T>.ToString does
            // not list elements.
            ViDebuger.Info("GM >> ReadMails(" + entity + ", " + mailIDList + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 40;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, mailIDList);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 41 with no arguments.
    /// </summary>
    private static bool Center_41_ReadAllMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ReadAllMail(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 41;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 42 with one ushort mailID, the same layout as Center_39 under command 42.
    /// </summary>
    private static bool Center_42_DeleteMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort mailID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref mailID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DeleteMail(" + entity + ", " + mailID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 42;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, mailID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 43 with a List&lt;ushort&gt; of mail IDs.
    /// </summary>
    private static bool Center_43_DeleteMails(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        List<ushort> mailIDList = null;
        if (!ViSerializer<ushort>.Read(stringIStream, ref mailIDList)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DeleteMails(" + entity + ", " + mailIDList + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 43;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, mailIDList);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 44 with no arguments.
    /// </summary>
    private static bool Center_44_DeleteAllMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DeleteAllMail(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 44;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 45 with one ushort mailID.
    /// </summary>
    private static bool Center_45_ReceiveMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort mailID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref mailID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ReceiveMail(" + entity + ", " + mailID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 45;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, mailID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 46 with a List&lt;ushort&gt; of mail IDs; the log shows the list's type name.
    /// </summary>
    private static bool Center_46_ReceiveMails(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        List<ushort> mailIDList = null;
        if (!ViSerializer<ushort>.Read(stringIStream, ref mailIDList)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ReceiveMails(" + entity + ", " + mailIDList + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 46;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, mailIDList);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 47 with no arguments.
    /// </summary>
    private static bool Center_47_ReceiveAllMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ReceiveAllMail(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 47;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 48 with three strings, name, subject and content, followed by a
    /// ViRPCCallback&lt;byte&gt;. The callback is read and appended through ViRPCCallbackSerializer
    /// rather than ViSerializer, and comes last in both places. All four reads must succeed and
    /// leave nothing over before anything is logged or sent.
    /// </summary>
    private static bool Center_48_SendMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string name = null;
        if (!ViSerializer<string>.Read(stringIStream, ref name)) { return false; }
        string subject = null;
        if (!ViSerializer<string>.Read(stringIStream, ref subject)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }
        // If the callback read fails, the method returns false before anything is sent.
        ViRPCCallback<byte> checkCallback;
        if (!ViRPCCallbackSerializer.Read<byte>(stringIStream, out checkCallback)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            // checkCallback is concatenated through its own ToString, so what the log shows for it
            // depends on that type.
            ViDebuger.Info("GM >> SendMail(" + entity + ", " + name + ", " + subject + ", " + content + ", " + checkCallback + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 48;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, name);
        ViSerializer<string>.Append(entity.RPC.OS, subject);
        ViSerializer<string>.Append(entity.RPC.OS, content);
        // Appended after content, in the same position it held in the arguments, so the four
        // fields keep their read order in the message.
        ViRPCCallbackSerializer.Append<byte>(entity.RPC.OS, checkCallback);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 49 with name, a byte type, subject and content. type sits between two strings, so it
    /// must be the second argument, and as a byte it is limited to 0..255.
    /// </summary>
    private static bool Center_49_AddMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string name = null;
        if (!ViSerializer<string>.Read(stringIStream, ref name)) { return false; }
        byte type = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref type)) { return false; }
        string subject = null;
        if (!ViSerializer<string>.Read(stringIStream, ref subject)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddMail(" + entity + ", " + name + ", " + type + ", " + subject + ", " + content + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 49;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, name);
        // type is appended second here as well, so the write order matches the read order field
        // for field.
        ViSerializer<byte>.Append(entity.RPC.OS, type);
        ViSerializer<string>.Append(entity.RPC.OS, subject);
        ViSerializer<string>.Append(entity.RPC.OS, content);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 50, the second .AddMail form, which reads one whole MailProperty through
    /// ViSerializer&lt;MailProperty&gt;. The instance is created with new before the read and
    /// passed by ref, so the read may fill it in place or replace it.
    /// </summary>
    private static bool Center_50_AddMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        MailProperty mailProperty = new MailProperty();
        if (!ViSerializer<MailProperty>.Read(stringIStream, ref mailProperty)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddMail(" + entity + ", " + mailProperty + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 50;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<MailProperty>.Append(entity.RPC.OS, mailProperty);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 51, .CacheMail with a PlayerIdentificationProperty sender, a byte type, subject and
    /// content, in that order. The layout matches Center_49 except that the first field is a sender
    /// property instead of a name string.
    /// </summary>
    private static bool Center_51_CacheMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        PlayerIdentificationProperty senderProperty = new PlayerIdentificationProperty();
        if (!ViSerializer<PlayerIdentificationProperty>.Read(stringIStream, ref senderProperty)) { return false; }
        byte type = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref type)) { return false; }
        string subject = null;
        if (!ViSerializer<string>.Read(stringIStream, ref subject)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> CacheMail(" + entity + ", " + senderProperty + ", " + type + ", " + subject + ", " + content + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 51;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<PlayerIdentificationProperty>.Append(entity.RPC.OS, senderProperty);
        ViSerializer<byte>.Append(entity.RPC.OS, type);
        ViSerializer<string>.Append(entity.RPC.OS, subject);
        ViSerializer<string>.Append(entity.RPC.OS, content);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 52, .CacheMail with one whole MailProperty, the same shape as Center_50 under
    /// command 52.
    /// </summary>
    private static bool Center_52_CacheMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        MailProperty mailProperty = new MailProperty();
        if (!ViSerializer<MailProperty>.Read(stringIStream, ref mailProperty)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> CacheMail(" + entity + ", " + mailProperty + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 52;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<MailProperty>.Append(entity.RPC.OS, mailProperty);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 53 with a byte dungeonType, 0 to 255.
    /// </summary>
    private static bool Center_53_CreatePartyMatch(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        byte dungeonType = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref dungeonType)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> CreatePartyMatch(" + entity + ", " + dungeonType + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 53;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<byte>.Append(entity.RPC.OS, dungeonType);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 54 with no arguments.
    /// </summary>
    private static bool Center_54_ExitPartyMatch(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ExitPartyMatch(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 54;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 55, .InvitePartyMatchMember by ulong playerID; Center_56 is the string form under
    /// the same name.
    /// </summary>
    private static bool Center_55_InvitePartyMatchMember(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong playerID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref playerID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> InvitePartyMatchMember(" + entity + ", " + playerID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 55;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, playerID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 56, .InvitePartyMatchMember by string playerName.
    /// </summary>
    private static bool Center_56_InvitePartyMatchMember(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> InvitePartyMatchMember(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 56;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 57 with a ushort inviteeID. The invite in Center_55 takes a ulong, but this ID is a
    /// ushort, so values above 65535 fail the read here.
    /// </summary>
    private static bool Center_57_CancelInvitePartyMatchMember(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort inviteeID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref inviteeID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> CancelInvitePartyMatchMember(" + entity + ", " + inviteeID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 57;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, inviteeID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 58 with no arguments.
    /// </summary>
    private static bool Center_58_CancelInvitePartyMatchMemberAll(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> CancelInvitePartyMatchMemberAll(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 58;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 59 with a ushort inviterID.
    /// </summary>
    private static bool Center_59_AgreePartyMatchInvite(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort inviterID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref inviterID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AgreePartyMatchInvite(" + entity + ", " + inviterID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 59;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, inviterID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 60 with a ushort inviterID; the payload matches Center_59 and only the command value
    /// differs.
    /// </summary>
    private static bool Center_60_DisagreePartyMatchInvite(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort inviterID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref inviterID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DisagreePartyMatchInvite(" + entity + ", " + inviterID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 60;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, inviterID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 61 with no arguments.
    /// </summary>
    private static bool Center_61_DisagreePartyMatchInviteAll(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DisagreePartyMatchInviteAll(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 61;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 62. playerID here is a ushort, unlike the ulong playerID in Center_55, Center_67 and
    /// Center_74, so a value such as 70000 fails the read.
    /// </summary>
    private static bool Center_62_DelPartyMatchMember(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort playerID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref playerID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelPartyMatchMember(" + entity + ", " + playerID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 62;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, playerID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 63 with a byte state and no player ID, so it names no other member; Center_74 pairs
    /// a ulong playerID with its state.
    /// </summary>
    private static bool Center_63_SetPartyMatchMemberState(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        byte state = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref state)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetPartyMatchMemberState(" + entity + ", " + state + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 63;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<byte>.Append(entity.RPC.OS, state);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 64 with a byte autoReady. Any value from 0 to 255 is passed on, with no narrowing to
    /// 0 or 1.
    /// </summary>
    private static bool Center_64_SetPartyMatchMemberAutoReady(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        byte autoReady = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref autoReady)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetPartyMatchMemberAutoReady(" + entity + ", " + autoReady + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 64;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<byte>.Append(entity.RPC.OS, autoReady);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 65 with one string argument, read, logged and appended as is.
    /// </summary>
    private static bool Center_65_ApplyPartyMatch(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string review = null;
        if (!ViSerializer<string>.Read(stringIStream, ref review)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ApplyPartyMatch(" + entity + ", " + review + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 65;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, review);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 66 with a ushort applicantID.
    /// </summary>
    private static bool Center_66_DelPartyMatchApply(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort applicantID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref applicantID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelPartyMatchApply(" + entity + ", " + applicantID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 66;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, applicantID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 67, .RecommendPartyMatch by ulong playerID; Center_68 is the string form.
    /// </summary>
    private static bool Center_67_RecommendPartyMatch(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong playerID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref playerID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> RecommendPartyMatch(" + entity + ", " + playerID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 67;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, playerID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 68, .RecommendPartyMatch by string playerName.
    /// </summary>
    private static bool Center_68_RecommendPartyMatch(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> RecommendPartyMatch(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 68;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 69 with a ushort playerID, a narrower type than the ulong taken by Center_67, so an
    /// ID of 70000 parses there but not here.
    /// </summary>
    private static bool Center_69_DelPartyMatchRecommand(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ushort playerID = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref playerID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelPartyMatchRecommand(" + entity + ", " + playerID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 69;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ushort>.Append(entity.RPC.OS, playerID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 70 with one string playerName.
    /// </summary>
    private static bool Center_70_EnterPartyMatch(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string playerName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref playerName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> EnterPartyMatch(" + entity + ", " + playerName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 70;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, playerName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 71 with a uint sceneConfigID followed by a List&lt;uint&gt; dungeonIDList. The
    /// single value is read before the list and appended before it too. The log shows the list's
    /// type name, not its IDs.
    /// </summary>
    private static bool Center_71_SetPartyMatchSpace(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint sceneConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref sceneConfigID)) { return false; }
        List<uint> dungeonIDList = null;
        if (!ViSerializer<uint>.Read(stringIStream, ref dungeonIDList)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetPartyMatchSpace(" + entity + ", " + sceneConfigID + ", " + dungeonIDList + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 71;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, sceneConfigID);
        // The list is appended last, with the list overload that matches the read.
        ViSerializer<uint>.Append(entity.RPC.OS, dungeonIDList);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 72 with no arguments.
    /// </summary>
    private static bool Center_72_StartPartyMatchMatching(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> StartPartyMatchMatching(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 72;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 73 with no arguments; the same empty-list rule as Center_72.
    /// </summary>
    private static bool Center_73_EndPartyMatchMatching(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> EndPartyMatchMatching(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 73;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 74 with a ulong playerID followed by a byte state; the state is limited to 0..255
    /// and written after the ID.
    /// </summary>
    private static bool Center_74_SetMatchMemberState(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong playerID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref playerID)) { return false; }
        byte state = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref state)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetMatchMemberState(" + entity + ", " + playerID + ", " + state + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 74;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, playerID);
        ViSerializer<byte>.Append(entity.RPC.OS, state);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 75 with a uint sceneID and then two signed ints, teamRank and playerRank. The ranks
    /// are int, so a negative rank such as -1 parses, while sceneID is unsigned and cannot be
    /// negative.
    /// </summary>
    private static bool Center_75_UpdatePVPMatcher(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint sceneID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref sceneID)) { return false; }
        int teamRank = 0;
        if (!ViSerializer<int>.Read(stringIStream, ref teamRank)) { return false; }
        int playerRank = 0;
        if (!ViSerializer<int>.Read(stringIStream, ref playerRank)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> UpdatePVPMatcher(" + entity + ", " + sceneID + ", " + teamRank + ", " + playerRank + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 75;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, sceneID);
        ViSerializer<int>.Append(entity.RPC.OS, teamRank);
        // playerRank is appended after teamRank. Both are int, so swapping these lines would
        // compile while exchanging their positions.
        ViSerializer<int>.Append(entity.RPC.OS, playerRank);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 76 with one string guildName.
    /// </summary>
    private static bool Center_76_CreateGuild(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string guildName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref guildName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> CreateGuild(" + entity + ", " + guildName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 76;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, guildName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 77, .ApplyGuild by ulong guildID; Center_78 is the string form.
    /// </summary>
    private static bool Center_77_ApplyGuild(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong guildID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref guildID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ApplyGuild(" + entity + ", " + guildID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 77;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, guildID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 78, .ApplyGuild by string guildName.
    /// </summary>
    private static bool Center_78_ApplyGuild(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string guildName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref guildName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ApplyGuild(" + entity + ", " + guildName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 78;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, guildName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 79 with a ulong guildApplyID.
    /// </summary>
    private static bool Center_79_AgreeGuildApply(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong guildApplyID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref guildApplyID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AgreeGuildApply(" + entity + ", " + guildApplyID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 79;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, guildApplyID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 80 with no arguments.
    /// </summary>
    private static bool Center_80_AgreeGuildAllApply(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AgreeGuildAllApply(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 80;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 81 with a ulong guildApplyID; the same payload as Center_79 under command 81.
    /// </summary>
    private static bool Center_81_DisagreeGuildApply(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong guildApplyID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref guildApplyID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DisagreeGuildApply(" + entity + ", " + guildApplyID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 81;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, guildApplyID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 82 with no arguments.
    /// </summary>
    private static bool Center_82_DisagreeGuildAllApply(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DisagreeGuildAllApply(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 82;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 83 with subject then content, both strings; their order in the arguments is their
    /// order in the message.
    /// </summary>
    private static bool Center_83_GuildMail(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string subject = null;
        if (!ViSerializer<string>.Read(stringIStream, ref subject)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> GuildMail(" + entity + ", " + subject + ", " + content + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 83;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, subject);
        ViSerializer<string>.Append(entity.RPC.OS, content);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 84 with no arguments.
    /// </summary>
    private static bool Center_84_ExitGuild(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ExitGuild(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 84;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 85 with a uint spotControlID, 0 to 4294967295.
    /// </summary>
    private static bool Center_85_AddHinted(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint spotControlID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref spotControlID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddHinted(" + entity + ", " + spotControlID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 85;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, spotControlID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 86, .ClearHinted with a uint spotControlID; Center_87 is the no-argument form under
    /// the same name.
    /// </summary>
    private static bool Center_86_ClearHinted(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint spotControlID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref spotControlID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ClearHinted(" + entity + ", " + spotControlID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 86;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, spotControlID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 87, .ClearHinted with no arguments; only an empty list passes, so one-argument calls
    /// are left to Center_86.
    /// </summary>
    private static bool Center_87_ClearHinted(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ClearHinted(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 87;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 88 with a short day. The largest count that fits is 32767, and a negative day parses
    /// too, since nothing here bounds it.
    /// </summary>
    private static bool Center_88_BuyVIPDuration(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        short day = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref day)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> BuyVIPDuration(" + entity + ", " + day + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 88;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<short>.Append(entity.RPC.OS, day);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 89 with a long overTime.
    /// </summary>
    private static bool Center_89_ModVIPDuration(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long overTime = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref overTime)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ModVIPDuration(" + entity + ", " + overTime + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 89;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, overTime);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 90 with a long overTime; the payload has the same shape as Center_89 and differs
    /// only in the command value, 90 against 89.
    /// </summary>
    private static bool Center_90_SetVIPDuration(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        long overTime = 0;
        if (!ViSerializer<long>.Read(stringIStream, ref overTime)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SetVIPDuration(" + entity + ", " + overTime + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 90;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<long>.Append(entity.RPC.OS, overTime);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 91, .AddItem with only a uint itemConfigID. A second argument would remain unread,
    /// so two-argument calls fail here.
    /// </summary>
    private static bool Center_91_AddItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint itemConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemConfigID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddItem(" + entity + ", " + itemConfigID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 91;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemConfigID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 92, .AddItem with a uint itemConfigID and a short itemCount. A count of 40000 does
    /// not fit a short, and a negative count parses.
    /// </summary>
    private static bool Center_92_AddItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint itemConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemConfigID)) { return false; }
        short itemCount = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref itemCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddItem(" + entity + ", " + itemConfigID + ", " + itemCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 92;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemConfigID);
        // The count follows the ID, as in the read order.
        ViSerializer<short>.Append(entity.RPC.OS, itemCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 93, .AddItem with a string itemName only.
    /// </summary>
    private static bool Center_93_AddItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string itemName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref itemName)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddItem(" + entity + ", " + itemName + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 93;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, itemName);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 94, .AddItem with a string itemName followed by a short itemCount.
    /// </summary>
    private static bool Center_94_AddItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string itemName = null;
        if (!ViSerializer<string>.Read(stringIStream, ref itemName)) { return false; }
        short itemCount = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref itemCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddItem(" + entity + ", " + itemName + ", " + itemCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 94;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, itemName);
        ViSerializer<short>.Append(entity.RPC.OS, itemCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 95, .AddItems with a uint itemGroupConfigID followed by a uint itemGroupCount;
    /// Center_96 adds a third, short argument.
    /// </summary>
    private static bool Center_95_AddItems(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint itemGroupConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemGroupConfigID)) { return false; }
        uint itemGroupCount = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemGroupCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddItems(" + entity + ", " + itemGroupConfigID + ", " + itemGroupCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 95;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemGroupConfigID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemGroupCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 96, .AddItems with two uints and then a short itemCount. A call with only two
    /// arguments fails the third read here, and a call with three leaves a leftover in Center_95,
    /// so the argument count separates the two.
    /// </summary>
    private static bool Center_96_AddItems(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint itemGroupConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemGroupConfigID)) { return false; }
        uint itemGroupCount = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemGroupCount)) { return false; }
        short itemCount = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref itemCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddItems(" + entity + ", " + itemGroupConfigID + ", " + itemGroupCount + ", " + itemCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 96;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemGroupConfigID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemGroupCount);
        ViSerializer<short>.Append(entity.RPC.OS, itemCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 97, .UseItem with a uint index alone.
    /// </summary>
    private static bool Center_97_UseItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint index = 0;
        // index is a uint, 0 to 4294967295, so a negative index cannot be expressed.
        if (!ViSerializer<uint>.Read(stringIStream, ref index)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> UseItem(" + entity + ", " + index + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 97;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, index);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 98, .UseItem with a uint index and a short useCount.
    /// </summary>
    private static bool Center_98_UseItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint index = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref index)) { return false; }
        short useCount = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref useCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> UseItem(" + entity + ", " + index + ", " + useCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 98;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, index);
        ViSerializer<short>.Append(entity.RPC.OS, useCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 99, .DelItem with a uint index alone.
    /// </summary>
    private static bool Center_99_DelItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint index = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref index)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelItem(" + entity + ", " + index + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 99;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, index);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 100, .DelItem with a uint index and a short deleteCount; index is written first,
    /// then the count.
    /// </summary>
    private static bool Center_100_DelItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint index = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref index)) { return false; }
        short deleteCount = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref deleteCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelItem(" + entity + ", " + index + ", " + deleteCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 100;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, index);
        ViSerializer<short>.Append(entity.RPC.OS, deleteCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 101, .BuyItem with a uint itemConfigID and a byte consumeType, 0 to 255.
    /// </summary>
    private static bool Center_101_BuyItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint itemConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemConfigID)) { return false; }
        byte consumeType = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref consumeType)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> BuyItem(" + entity + ", " + itemConfigID + ", " + consumeType + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 101;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemConfigID);
        ViSerializer<byte>.Append(entity.RPC.OS, consumeType);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 102, .BuyItem with itemConfigID, consumeType and a short itemCount. The count is the
    /// third field, so it must come last in the arguments.
    /// </summary>
    private static bool Center_102_BuyItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint itemConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref itemConfigID)) { return false; }
        byte consumeType = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref consumeType)) { return false; }
        short itemCount = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref itemCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> BuyItem(" + entity + ", " + itemConfigID + ", " + consumeType + ", " + itemCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 102;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, itemConfigID);
        ViSerializer<byte>.Append(entity.RPC.OS, consumeType);
        ViSerializer<short>.Append(entity.RPC.OS, itemCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 103, .SellItem with a uint index alone.
    /// </summary>
    private static bool Center_103_SellItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint index = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref index)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SellItem(" + entity + ", " + index + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 103;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, index);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 104, .SellItem with a uint index and a short itemCount.
    /// </summary>
    private static bool Center_104_SellItem(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint index = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref index)) { return false; }
        short itemCount = 0;
        if (!ViSerializer<short>.Read(stringIStream, ref itemCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SellItem(" + entity + ", " + index + ", " + itemCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 104;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, index);
        ViSerializer<short>.Append(entity.RPC.OS, itemCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 105 with a uint chipIndex.
    /// </summary>
    private static bool Center_105_HeroExchange(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint chipIndex = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref chipIndex)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> HeroExchange(" + entity + ", " + chipIndex + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 105;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, chipIndex);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 106 with a uint chipIndex; the payload has the same shape as Center_105 under
    /// command 106.
    /// </summary>
    private static bool Center_106_SkinExchange(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint chipIndex = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref chipIndex)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> SkinExchange(" + entity + ", " + chipIndex + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 106;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, chipIndex);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 107 with a uint skinConfigID and a byte value; value is a byte, so anything from 0
    /// to 255 passes unchanged.
    /// </summary>
    private static bool Center_107_DressSkin(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint skinConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref skinConfigID)) { return false; }
        byte value = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref value)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DressSkin(" + entity + ", " + skinConfigID + ", " + value + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 107;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, skinConfigID);
        ViSerializer<byte>.Append(entity.RPC.OS, value);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 108 with a uint consumeItemConfigID and a ushort exchangeCount, so the count ranges
    /// from 0 to 65535 and cannot be negative.
    /// </summary>
    private static bool Center_108_Exchange(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint consumeItemConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref consumeItemConfigID)) { return false; }
        ushort exchangeCount = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref exchangeCount)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> Exchange(" + entity + ", " + consumeItemConfigID + ", " + exchangeCount + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 108;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, consumeItemConfigID);
        ViSerializer<ushort>.Append(entity.RPC.OS, exchangeCount);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 109 with no arguments.
    /// </summary>
    private static bool Center_109_TakeLoginReward(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> TakeLoginReward(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 109;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 110 with a uint activityConfigID and a ushort index. This index is a ushort,
    /// narrower than the uint index taken by the item handlers.
    /// </summary>
    private static bool Center_110_TakeActivityReward(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint activityConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref activityConfigID)) { return false; }
        ushort index = 0;
        if (!ViSerializer<ushort>.Read(stringIStream, ref index)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> TakeActivityReward(" + entity + ", " + activityConfigID + ", " + index + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 110;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, activityConfigID);
        ViSerializer<ushort>.Append(entity.RPC.OS, index);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 111 with a uint goalConfigID.
    /// </summary>
    private static bool Center_111_AddGoal(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint goalConfigID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref goalConfigID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> AddGoal(" + entity + ", " + goalConfigID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 111;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, goalConfigID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 112 with a uint goalID.
    /// </summary>
    private static bool Center_112_DelGoal(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint goalID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref goalID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelGoal(" + entity + ", " + goalID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 112;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, goalID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 113 with no arguments.
    /// </summary>
    private static bool Center_113_DelAllGoal(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> DelAllGoal(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 113;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 114 with a uint goalID.
    /// </summary>
    private static bool Center_114_CompleteGoal(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint goalID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref goalID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> CompleteGoal(" + entity + ", " + goalID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 114;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, goalID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 115 with a uint goalID and an int rewardConfigID. The reward ID is a signed int,
    /// unlike the uint config IDs elsewhere in this class, so a negative value parses.
    /// </summary>
    private static bool Center_115_TakeGoalReward(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        uint goalID = 0;
        if (!ViSerializer<uint>.Read(stringIStream, ref goalID)) { return false; }
        int rewardConfigID = 0;
        if (!ViSerializer<int>.Read(stringIStream, ref rewardConfigID)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> TakeGoalReward(" + entity + ", " + goalID + ", " + rewardConfigID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 115;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<uint>.Append(entity.RPC.OS, goalID);
        // rewardConfigID is appended after goalID with the int serializer, matching its read.
        ViSerializer<int>.Append(entity.RPC.OS, rewardConfigID);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 116 with no arguments.
    /// </summary>
    private static bool Center_116_TakeGoalAllReward(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);


        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> TakeGoalAllReward(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 116;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);


        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 117, .ChatTo by target name: a string name followed by a string content. Both are
    /// strings, so their order in the arguments alone decides which is which.
    /// </summary>
    private static bool Center_117_ChatTo(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        string name = null;
        if (!ViSerializer<string>.Read(stringIStream, ref name)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ChatTo(" + entity + ", " + name + ", " + content + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 117;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<string>.Append(entity.RPC.OS, name);
        ViSerializer<string>.Append(entity.RPC.OS, content);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Command 118, .ChatTo by a ulong targetID followed by a string content; it shares its name
    /// and argument count with Center_117 and differs in the type of the first field.
    /// </summary>
    private static bool Center_118_ChatTo(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        ulong targetID = 0;
        if (!ViSerializer<ulong>.Read(stringIStream, ref targetID)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.Info)
        {
            ViDebuger.Info("GM >> ChatTo(" + entity + ", " + targetID + ", " + content + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);

        ushort command = 118;
        entity.RPC.OS.Append(command);
        entity.RPC.OS.Append(entity.ID);
        ViSerializer<ulong>.Append(entity.RPC.OS, targetID);
        ViSerializer<string>.Append(entity.RPC.OS, content);

        entity.RPC.SendMessage();

        return true;
    }

    /// <summary>
    /// Handles /OnChatToSelf by reading a PlayerIdentificationProperty and then a string, and
    /// passing both to entity.OnChatToSelf. Nothing is logged or sent. A failed read or a leftover
    /// argument returns false before the Player method is called; otherwise true is returned after
    /// it.
    /// </summary>
    private static bool Client_0_OnChatToSelf(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        // Created with new before the read and passed by ref, so the read may fill this instance
        // or replace it.
        PlayerIdentificationProperty targetProperty = new PlayerIdentificationProperty();
        if (!ViSerializer<PlayerIdentificationProperty>.Read(stringIStream, ref targetProperty)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }

        // The only effect of this handler; it runs on the local Player and writes nothing to
        // entity.RPC.
        entity.OnChatToSelf(targetProperty, content);

        return true;
    }

    /// <summary>
    /// Handles /OnSelfChatTo with the same argument shape as Client_0, a
    /// PlayerIdentificationProperty followed by a string; only the Player method called differs.
    /// </summary>
    private static bool Client_1_OnSelfChatTo(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        PlayerIdentificationProperty targetProperty = new PlayerIdentificationProperty();
        if (!ViSerializer<PlayerIdentificationProperty>.Read(stringIStream, ref targetProperty)) { return false; }
        string content = null;
        if (!ViSerializer<string>.Read(stringIStream, ref content)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }

        // Called only once both reads have succeeded and nothing is left over.
        entity.OnSelfChatTo(targetProperty, content);

        return true;
    }

    /// <summary>
    /// Handles /OnChat by reading a byte chatMessageType, a PlayerIdentificationProperty sender and
    /// a string, in that order, and passing them to entity.OnChat in the same order.
    /// chatMessageType is a byte, so it ranges from 0 to 255, and nothing here checks which values
    /// are meaningful.
    /// </summary>
    private static bool Client_2_OnChat(Player entity, List<string> paramList)
    {
        ViStringIStream stringIStream = new ViStringIStream();
        stringIStream.Init(paramList);

        byte chatMessageType = 0;
        if (!ViSerializer<byte>.Read(stringIStream, ref chatMessageType)) { return false; }
        PlayerIdentificationProperty senderProperty = new PlayerIdentificationProperty();
        if (!ViSerializer<PlayerIdentificationProperty>.Read(stringIStream, ref senderProperty)) { return false; }
        string chatContent = null;
        if (!ViSerializer<string>.Read(stringIStream, ref chatContent)) { return false; }

        if (stringIStream.RemainLength != 0)
        {
            return false;
        }

        // Reached only when all three reads succeeded and RemainLength is 0; the return value is
        // true regardless of what OnChat does.
        entity.OnChat(chatMessageType, senderProperty, chatContent);

        return true;
    }
}
