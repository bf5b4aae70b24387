/*
 * Turns text commands into calls on a PartyInterface entity. Start registers Exec and maps
 * /OnDisband and /OnChat to handlers. Each handler parses its parameters from the strings, returns
 * false on a failed read or leftover parameters, and otherwise calls the entity method.
 */
using System.Collections.Generic;
using Common;

public class PartyInterfaceCommandInvoker : ViEntityCommandInvoker<PartyInterface>
{
    public static void Start()
    {
        Register(Exec);
        AddFunc("/OnDisband", Client_0_OnDisband);
        AddFunc("/OnChat", Client_1_OnChat);
    }

    public static bool Exec(PartyInterface entity, string name, List<string> paramList)
    {
        if (ViEntityCommandInvoker<PartyInterface>.Exec(entity, name, paramList))
            return true;
        return false;
    }

    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        PartyInterface eEntity = entity as PartyInterface;
        if (eEntity == null)
            return false;
        return Exec(eEntity, name, paramList);
    }

    // @Client PartyInterface.OnDisband()
    static bool Client_0_OnDisband(PartyInterface entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        // OnDisband takes no parameters, so supplying any parameter makes the command fail.
        if (IS.RemainLength != 0)
            return false;

        entity.OnDisband();
        return true;
    }

    // @Client PartyInterface.OnChat(string sender, string chatString)
    static bool Client_1_OnChat(PartyInterface entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        string sender = null;
        // Reads sender and then chatString. With only one parameter the second read fails and
        // false is returned.
        if (ViSerializer<string>.Read(IS, ref sender) == false)
            return false;
        string chatString = null;
        if (ViSerializer<string>.Read(IS, ref chatString) == false)
            return false;
        if (IS.RemainLength != 0)
            return false;

        entity.OnChat(sender, chatString);
        return true;
    }

}
