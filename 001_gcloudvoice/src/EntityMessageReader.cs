using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Reads the parameters of a self message. types lists their kinds, 4 bits each from the lowest
/// (a ParamType; 0 ends the list, so there are at most 16); each parameter gives its text for the
/// message template and its value.
/// </summary>
public static class EntityMessageReader
{
    public enum ParamType
    {
        NONE = 0,
        INT32,              // i32
        INT64,              // i64
        STRING,             // string
        ITEM,               // u32 item ID: the ItemStruct row, shown by name
        ITEM_COUNT_LIST,    // List<ItemCountProperty>, shown as "name xcount" entries
    }

    public static void Read(UInt64 types, ViIStream IS, out List<string> paramsStrList, out List<object> paramsObjList)
    {
        paramsStrList = new List<string>();
        paramsObjList = new List<object>();
        for (; (types & 0xF) != 0; types >>= 4)
        {
            switch ((ParamType)(types & 0xF))
            {
                case ParamType.INT32:
                    {
                        int value;
                        IS.Read(out value);
                        paramsStrList.Add(value.ToString());
                        paramsObjList.Add(value);
                        break;
                    }
                case ParamType.INT64:
                    {
                        long value;
                        IS.Read(out value);
                        paramsStrList.Add(value.ToString());
                        paramsObjList.Add(value);
                        break;
                    }
                case ParamType.STRING:
                    {
                        string value;
                        IS.Read(out value);
                        paramsStrList.Add(value);
                        paramsObjList.Add(value);
                        break;
                    }
                case ParamType.ITEM:
                    {
                        uint itemID;
                        IS.Read(out itemID);
                        ItemStruct item = ViSealedDB<ItemStruct>.Data(itemID);
                        paramsStrList.Add(item != null ? item.Name : itemID.ToString());
                        paramsObjList.Add(item);
                        break;
                    }
                case ParamType.ITEM_COUNT_LIST:
                    {
                        List<ItemCountProperty> items;
                        IS.Read(out items);
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < items.Count; ++i)
                        {
                            ItemStruct item = ViSealedDB<ItemStruct>.Data(items[i].Item);
                            sb.Append(i > 0 ? " " : string.Empty).Append(item != null ? item.Name : items[i].Item.ToString()).Append(" x").Append(items[i].Count);
                        }
                        paramsStrList.Add(sb.ToString());
                        paramsObjList.Add(items);
                        break;
                    }
                default:
                    // The rest of the stream can't be read past a kind this client doesn't know.
                    ViDebuger.Warning("EntityMessageReader: unknown parameter type " + (types & 0xF));
                    return;
            }
        }
    }
}
