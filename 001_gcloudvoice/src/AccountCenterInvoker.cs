/*
 * Client-side RPC stubs that send requests for an Account entity: each method writes a fixed
 * method id, the entity ID and its arguments into the entity's send stream and sends it. Every
 * request has two overloads, one that registers only the method id in the ACK table and one that
 * also attaches a callback. While an id has a pending ACK entry, further sends with that id are
 * dropped, so at most one request per id is in flight. Each send is wrapped by PreMessage and
 * AftMessage.
 */
using System.Collections.Generic;

public class AccountCenterInvoker
{
	/// <summary>
	/// Sends request id 0 with a one-byte gender argument and registers the id in the ACK table
	/// without a callback.
	/// </summary>
	public static void RandomName(Account entity, byte Gender)
	{
		// Method is the wire id the receiver dispatches on and the key of the pending ACK entry.
		// Two requests sharing an id would block each other.
		ushort Method = 0;
		// Logging runs before the null check. A null entity concatenates as an empty string, so
		// this line does not throw on null.
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "RandomName" +"(" + entity + ", " + Gender + ")");
		}
		
	    // A null entity or an inactive RPC channel drops the call silently, with no ACK entry
	    // added.
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        // A request with this id that is still awaiting acknowledgement makes this call drop with
        // a busy message rather than queue. For example, calling RandomName twice before the first
        // reply sends only one message.
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        // The id is registered before the message is built, so it counts as pending from this
        // point until the ACK table clears it.
        entity.RPC.ACK.Add(Method);

		// PreMessage runs before the stream is reset and AftMessage after SendMessage, so the two
		// hooks wrap the whole send.
		entity.RPC.PreMessage(entity, Method);
		// Resetting first makes the method id the first value written for this message.
		entity.RPC.ResetSendStream();
		// Wire layout: ushort method id, then the entity ID, then the arguments in parameter
		// order.
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		// Gender goes out as a single byte through the generic serializer.
		ViSerializer<byte>.Append(entity.RPC.OS, Gender);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Same request as above on id 0, but the callback is stored with the ACK entry.
	/// </summary>
	public static void RandomName(Account entity, byte Gender, ViEntityACK.DeleACKCallback callback)
	{
		ushort Method = 0;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "RandomName" +"(" + entity + ", " + Gender + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        // The callback is tied to this id's pending entry. A second call made while the entry is
        // pending is dropped before this line, so its callback is never registered.
        entity.RPC.ACK.Add(Method, callback);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<byte>.Append(entity.RPC.OS, Gender);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Sends id 1 carrying a CreateRoleProperty serialized whole by
	/// ViSerializer&lt;CreateRoleProperty&gt;.
	/// </summary>
	public static void CreateRole(Account entity, CreateRoleProperty Property)
	{
		ushort Method = 1;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "CreateRole" +"(" + entity + ", " + Property + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<CreateRoleProperty>.Append(entity.RPC.OS, Property);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Callback variant on id 1. It shares the pending slot with the overload above, so a pending
	/// call of either blocks the other.
	/// </summary>
	public static void CreateRole(Account entity, CreateRoleProperty Property, ViEntityACK.DeleACKCallback callback)
	{
		ushort Method = 1;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "CreateRole" +"(" + entity + ", " + Property + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method, callback);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<CreateRoleProperty>.Append(entity.RPC.OS, Property);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Sends id 2 with a ClientDeviceProperty payload.
	/// </summary>
	public static void UpdateDevice(Account entity, ClientDeviceProperty Property)
	{
		ushort Method = 2;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "UpdateDevice" +"(" + entity + ", " + Property + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<ClientDeviceProperty>.Append(entity.RPC.OS, Property);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Callback variant on id 2, sharing its pending slot with the overload above.
	/// </summary>
	public static void UpdateDevice(Account entity, ClientDeviceProperty Property, ViEntityACK.DeleACKCallback callback)
	{
		ushort Method = 2;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "UpdateDevice" +"(" + entity + ", " + Property + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method, callback);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<ClientDeviceProperty>.Append(entity.RPC.OS, Property);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Sends id 3 for one keyboard slot: Key as uint, then Value0 and Value1 as ushorts, in that
	/// order. The list overload of the same name uses id 4, so the receiver tells the two apart by
	/// id, not by name.
	/// </summary>
	public static void UpdateKeyboardSetting(Account entity, uint Key, ushort Value0, ushort Value1)
	{
		ushort Method = 3;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "UpdateKeyboardSetting" +"(" + entity + ", " + Key + ", " + Value0 + ", " + Value1 + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<uint>.Append(entity.RPC.OS, Key);
		ViSerializer<ushort>.Append(entity.RPC.OS, Value0);
		ViSerializer<ushort>.Append(entity.RPC.OS, Value1);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Callback variant on id 3, with the same payload order as the overload above.
	/// </summary>
	public static void UpdateKeyboardSetting(Account entity, uint Key, ushort Value0, ushort Value1, ViEntityACK.DeleACKCallback callback)
	{
		ushort Method = 3;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "UpdateKeyboardSetting" +"(" + entity + ", " + Key + ", " + Value0 + ", " + Value1 + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method, callback);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<uint>.Append(entity.RPC.OS, Key);
		ViSerializer<ushort>.Append(entity.RPC.OS, Value0);
		ViSerializer<ushort>.Append(entity.RPC.OS, Value1);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Sends id 4 with the whole list through the list overload of ViSerializer.Append. A pending
	/// id 3 request does not block it, because pending state is kept per id.
	/// </summary>
	public static void UpdateKeyboardSetting(Account entity, List<KeyboardSlotProperty> List)
	{
		ushort Method = 4;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "UpdateKeyboardSetting" +"(" + entity + ", " + List + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<KeyboardSlotProperty>.Append(entity.RPC.OS, List);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Callback variant on id 4, with the same list payload.
	/// </summary>
	public static void UpdateKeyboardSetting(Account entity, List<KeyboardSlotProperty> List, ViEntityACK.DeleACKCallback callback)
	{
		ushort Method = 4;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "UpdateKeyboardSetting" +"(" + entity + ", " + List + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method, callback);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		ViSerializer<KeyboardSlotProperty>.Append(entity.RPC.OS, List);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Sends id 5 with no arguments, so the message holds only the method id and entity ID.
	/// </summary>
	public static void ResetKeyboardSetting(Account entity)
	{
		ushort Method = 5;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "ResetKeyboardSetting" +"(" + entity + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

	/// <summary>
	/// Callback variant on id 5, still with no payload.
	/// </summary>
	public static void ResetKeyboardSetting(Account entity, ViEntityACK.DeleACKCallback callback)
	{
		ushort Method = 5;
		if (ViDebuger.LogLevel == ViLogLevel.Debug) 
		{
			ViDebuger.Info("Invoker >> " + "ResetKeyboardSetting" +"(" + entity + ")");
		}
		
	    if (entity == null) { return; }
        if (!entity.RPC.Active) { return; }
        if (entity.RPC.ACK.Has(Method))
        {
            ViDebuger.Info("Sorry, the Net is busy, please waiting for a moment!");
            return;
        }
        entity.RPC.ACK.Add(Method, callback);

		entity.RPC.PreMessage(entity, Method);
		entity.RPC.ResetSendStream();
		entity.RPC.OS.Append(Method);
		entity.RPC.OS.Append(entity.ID);
		entity.RPC.SendMessage();
		entity.RPC.AftMessage(entity, Method);
	}

}
