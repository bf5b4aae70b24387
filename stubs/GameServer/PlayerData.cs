// Stands in for the game's servers: the player's data, read from the plain data file beside the server (Player.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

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
        JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        options.Converters.Add(new PtrConverter());
        return JsonSerializer.Deserialize<PlayerData>(File.ReadAllText(path), options);
    }

    /// <summary>An optional record (ViNormalDataPtr, e.g. a game result's member), given as the record itself.</summary>
    class PtrConverter : JsonConverterFactory
    {
        public override bool CanConvert(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ViNormalDataPtr<>);
        }

        public override JsonConverter CreateConverter(Type type, JsonSerializerOptions options)
        {
            return (JsonConverter)Activator.CreateInstance(typeof(PtrConverter<>).MakeGenericType(type.GetGenericArguments()));
        }
    }

    class PtrConverter<T> : JsonConverter<ViNormalDataPtr<T>>
    {
        public override ViNormalDataPtr<T> Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options)
        {
            return new ViNormalDataPtr<T>(JsonSerializer.Deserialize<T>(ref reader, options));
        }

        public override void Write(Utf8JsonWriter writer, ViNormalDataPtr<T> value, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }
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
