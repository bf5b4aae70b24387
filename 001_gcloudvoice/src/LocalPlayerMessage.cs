/*
 * Turns an entity message, given as an ID, a parameter type value and a stream, into display text
 * and a UI action. OnMessage looks up the message definition and reads the parameters as strings
 * and as objects according to types. It then reads a name and builds the text by splitting the
 * definition's name template on '&' and inserting each coloured parameter between the pieces. The
 * private overload picks the UI action by message and logs the enum name. The server and client
 * entry points behave the same.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LocalPlayerMessage
{
	public LocalPlayerMessage()
	{

	}
	
	public static void OnServerMessage(UInt16 msgID, UInt64 types, ViIStream IS)
	{
		OnMessage(msgID, types, IS);
	}

	public static void OnClientMessage(UInt16 msgID, UInt64 types, ViIStream IS)
	{
		OnMessage(msgID, types, IS);
	}

	public static void OnMessage(UInt16 msgID, UInt64 types, ViIStream IS)
    {
		EntityMessageStruct msgStruct = ViSealedDB<EntityMessageStruct>.Data(msgID);
		List<string> paramsStrList;
		List<object> paramsObjList;

		EntityMessageReader.Read(types, IS, out paramsStrList, out paramsObjList);

		//unpack logn and add name data
		string nameStr;
		// The name string follows the parameters in the stream, so it can only be read after
		// EntityMessageReader has consumed them.
		IS.Read(out nameStr);
		char[] c = { '&' };
		string[] logSplit = msgStruct.Name.Split(c);

		string logStr = string.Empty;
		if (!string.IsNullOrEmpty(nameStr))
		{
			// A non-empty name becomes a prefix such as "[@Bob]."; an empty or null name adds
			// nothing.
			logStr += "[@" + nameStr + "].";
		}

		int index = 0;
		logStr += logSplit[0];
		// For the template "A&B&C" (three pieces) with two parameters, the result is A+p0+B+p1+C.
		// With one parameter it is A+p0+B, and the trailing C is left out. Parameters beyond
		// pieces-1 are ignored.
		int loopCount = ViMathDefine.Min(logSplit.Length - 1, paramsStrList.Count);
		while (index < loopCount)
		{
			logStr += msgStruct.Color.Data.ColorFormat(paramsStrList[index]);
			++index;
			logStr += logSplit[index];
		}

		OnMessage(msgID, paramsStrList, paramsObjList, ref logStr);
    }

	private static void OnMessage(UInt16 msgID, List<string> paramsStrList, List<object> paramsObjList, ref string logStr)
	{
		EntityMessage message = (EntityMessage)msgID;
		switch (message)
		{
		case EntityMessage.ITEM_ADD_LIST:
		{
			List<ItemCountProperty> items;
			PlayerMessageParser.Read(paramsObjList, out items);
			// The list overload of the parser gathers the items from paramsObjList; the built text
			// goes to the reward box.
			ViewControllerManager.ViewHallManager.OpenRewardBox(GameString.FOMAT_BuyItem, logStr, items, null);
			break;
		}
		case EntityMessage.ITEM_ADD_CNT:
		{
			ItemStruct item;
			int num;
			PlayerMessageParser.Read(paramsObjList, out item, out num);
			ViewControllerManager.ViewHallManager.OpenRewardBox(GameString.FOMAT_BuyItem, logStr, item, num, null);
			break;
		}
		case EntityMessage.DIANQUAN_UNENOUGH:
		case EntityMessage.ZUANSHI_UNENOUGH:
		case EntityMessage.JINZI_UNENOUGH:
		{
			// The three currency-shortage messages all show the built text as a tip at
			// Vector3.zero.
			ViewControllerManager.ViewGlobalManager.AddTips(logStr, Vector3.zero);
			break;
		}
		}
		// This log line runs for every message, including IDs with no case above.
		ViDebuger.Debug(Enum.GetName(message.GetType(), message));
	}

	class PlayerMessageParser
	{
		public PlayerMessageParser() {}
		/// <summary>
		/// Collects every List&lt;ItemCountProperty&gt; found among the parameters into one list
		/// and skips objects of any other type. No matches gives an empty list.
		/// </summary>
		public static void Read(List<object> paramObjList, out List<ItemCountProperty> info)
		{
			info = new List<ItemCountProperty>();
			for (int i = 0; i < paramObjList.Count; i++) 
			{
				object itemCountListObj = paramObjList[i];
				if (itemCountListObj is List<ItemCountProperty>) 
				{
					info.AddRange((List<ItemCountProperty>)itemCountListObj);
				}
			}
		}
		/// <summary>
		/// Expects the item at index 0 and a boxed int at index 1. `as` yields null when index 0 is
		/// not an ItemStruct.
		/// </summary>
		public static void Read(List<object> paramObjList, out ItemStruct info,out int count)
		{
			info = paramObjList[0] as ItemStruct;
			count = (int)paramObjList [1];
		}
	}//end PlayerMessageParser
}
