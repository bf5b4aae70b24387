// Stands in for the game's servers: the player's data, read from the plain data file beside the server (Player.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

/// <summary>
/// What the server keeps of a player, in the game's own types, as JSON of their fields: the Player entity's properties,
/// the mails of its mailbox and the friends of its friend list. It names rows of the game's tables (heroes, skins,
/// items, goals ...). Every role gets this data under its own names.
/// </summary>
public class PlayerData
{
    public PlayerProperty Player;
    public List<MailProperty> Mails;
    public Dictionary<ulong, FriendProperty> Friends;

    /// <summary>The data file beside the server's program.</summary>
    public static readonly string DefaultFile = Path.Combine(AppContext.BaseDirectory, "Player.json");

    public static PlayerData Load(string path)
    {
        return JsonSerializer.Deserialize<PlayerData>(File.ReadAllText(path), new JsonSerializerOptions { IncludeFields = true });
    }

    /// <summary>A copy of the player's properties, through their serializer.</summary>
    public PlayerProperty Copy()
    {
        ViOStream OS = new ViOStream();
        Player.Write(OS);
        ViIStream IS = new ViIStream();
        IS.Init(OS.Cache, 0, OS.Length);
        PlayerProperty copy = new PlayerProperty();
        copy.Read(IS);
        return copy;
    }
}
