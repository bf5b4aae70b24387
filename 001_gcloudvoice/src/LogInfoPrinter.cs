/*
 * Gates per-category logging behind static Active flags and turns object fields into text lines of
 * the form "path.name=value" appended to one StringBuilder passed by ref. Each field printer
 * receives the field's MemberInfoPrinter, its value and two stacks, the field path and the
 * enclosing objects, from which FieldTypeManager.GetPath builds the prefix. Collection printers
 * walk their elements and hand each one to CollectionElementPrinter.Printf. That method prints
 * primitives inline, sends registered types to their own printer and recurses into other types
 * through a ClassInfoPrinter, pushing an indexed name first so nested lines carry the index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;



/// <summary>
/// Use order: set Active, then Begin to open the Normal category logger, then Printf, then End.
/// Every call does nothing while Active is false.
/// </summary>
public class NormalLogAssisstant
{
    static bool _active = false;
    public static bool Active
    {
        get
        {
            return _active;
        }
        set
        {
            _active = value;
        }
    }

    public static void Begin()
    {
        if (Active)
        {
            LogHelper.CreateLoger(LogCategory.Normal);
        }
    }

    public static void End()
    {
        if (Active)
        {
            LogHelper.CloseLoger(LogCategory.Normal);
        }

        // Active is cleared even when it was already false, so after End each Printf is dropped
        // until Active is set again.
        Active = false;
    }

    public static void Printf(string log)
    {
        if (Active)
        {
            LogHelper.LogInternal(LogCategory.Normal, log);
        }
    }
}

/// <summary>
/// Same gate and order as the Normal assistant, but for the Replay category, and Printf forwards a
/// byte buffer with a count instead of a string.
/// </summary>
public class ReplayLogAssisstant
{
    static bool _active = false;

    public static bool Active
    {
        get
        {
            return _active;
        }
        set
        {
            _active = value;
        }
    }

    public static void Begin()
    {
        if (Active)
        {
            LogHelper.CreateLoger(LogCategory.Replay);
        }
    }

    public static void End()
    {
        if (Active)
        {
            LogHelper.CloseLoger(LogCategory.Replay);
        }

        Active = false;
    }

    public static void Printf(byte[] buff, int count)
    {
        if (Active)
        {
            LogHelper.LogInternal(LogCategory.Replay, buff, count);
        }
    }
}

public class CollectionElementPrinter
{
    /// <summary>
    /// Element types that print nothing at all. The static constructor fills the list once, with
    /// Int32Property only.
    /// </summary>
    static List<Type> _ingoreList;
    static CollectionElementPrinter()
    {
        List<Type> l = new List<Type>();

        l.Add(typeof(Int32Property));

        _ingoreList = l;
    }

    /// <summary>
    /// Matches the exact runtime type through List.Contains, so a subclass of a listed type is
    /// still printed.
    /// </summary>
    protected static bool IsIngore(Type type)
    {
        return _ingoreList.Contains(type);
    }

    /// <summary>
    /// Prints element i of the collection field described by me. Null and ignored elements produce
    /// no output. For a primitive element the line comes from the format string: with parent path
    /// "A", field "Ids" and element 7 at index 2, it reads "A.Ids[2]=7".
    /// </summary>
    public void Printf(object elem, int i, MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        if (elem == null)
            return;

        if (IsIngore(elem.GetType()))
            return;

        Type elemType = elem.GetType();
        if (FieldTypeManager.IsPrimitive(elemType))
        {
            string parentPath = FieldTypeManager.GetPath(fieldStack);

            string fieldstr = String.Format("{0}.{1}[{2}]={3}", parentPath, me.Info.Name, i, elem);

            sb.AppendLineEx(fieldstr);
        }
        else if (FieldTypeManager.IsPrintType(elemType))
        {
            FieldTypePrinterInterface printer = FieldTypeManager.GetFieldPrinter(elemType);
            if (printer != null)
            {
                printer.Printf(me, elem, ref fieldStack, ref objectStack, ref sb);
            }
        }
        else
        {

            ClassInfoPrinter compoundFieldPrinter = null;

            // A ClassInfoPrinter already known for the type is fetched with GetClassEx. Otherwise
            // a new one is built and Parse runs on it before it prints.
            if (!ClassInfoPrinter.IsType(elemType))
            {
                compoundFieldPrinter = new ClassInfoPrinter(elemType);
                compoundFieldPrinter.Parse();
            }
            else
            {
                compoundFieldPrinter = ClassInfoPrinter.GetClassEx(elem.GetType());
            }

            // The indexed name and the element are pushed before recursing, so nested fields print
            // under a path segment such as "Items[3]".
            fieldStack.Push(String.Format("{0}[{1}]", me.Info.Name, i));
            objectStack.Push(elem);

            compoundFieldPrinter.Printf(elem, ref fieldStack, ref objectStack, ref sb);
        }
    }
}

public class FieldSimplePrinter : FieldTypePrinterInterface
{
    public FieldSimplePrinter()
    {

    }

    /// <summary>
    /// Formats the value with String.Format. The parent path and a dot are prefixed only when the
    /// path is not empty, so a top-level field prints "Hp=10" and one under "Unit" prints
    /// "Unit.Hp=10".
    /// </summary>
    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {

        string parentPath = FieldTypeManager.GetPath(fieldStack);

        string fieldstr = parentPath == String.Empty ? string.Format("{0}={1}"
                        , me.Info.Name, fieldValue) : String.Format("{0}.{1}={2}"
                        , parentPath, me.Info.Name, fieldValue);

        sb.AppendLineEx(fieldstr);
    }
}

//对可打印日志类型提供的打印器

public class FieldLogPrinter : FieldTypePrinterInterface
{
    public FieldLogPrinter()
    {

    }

    /// <summary>
    /// Values that do not implement ISyncLogPrint print nothing. Otherwise the field's full dotted
    /// path, with no value, goes to the value's OnPrint, which writes its own lines into sb.
    /// </summary>
    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        ISyncLogPrint withPrint = fieldValue as ISyncLogPrint;
        if (withPrint == null)
            return;

        string parentPath = FieldTypeManager.GetPath(fieldStack);

        string str = parentPath == String.Empty ? string.Format("{0}"
                        , me.Info.Name) : String.Format("{0}.{1}"
                        , parentPath, me.Info.Name);

        withPrint.OnPrint(str, ref sb);

    }
}

public class FieldVector3Printer : FieldTypePrinterInterface
{
    public FieldVector3Printer()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        // The unbox requires a non-null ViVector3; any other value throws here. The components
        // print space-separated in parentheses, for example "Dir=(1 0 2)".
        ViVector3 v = (ViVector3)fieldValue;

        string parentPath = FieldTypeManager.GetPath(fieldStack);

        string fieldstr = parentPath == String.Empty ? string.Format("{0}=({1} {2} {3})"
                        , me.Info.Name, v.x, v.y, v.z) : String.Format("{0}.{1}=({2} {3} {4})"
                        , parentPath, me.Info.Name, v.x, v.y, v.z);

        sb.AppendLineEx(fieldstr);
    }
}

public class FieldInt3Printer : FieldTypePrinterInterface
{
    public FieldInt3Printer()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        // Same layout as the vector printer, but for ViInt3, for example "Pos=(100 0 -50)" at top
        // level.
        ViInt3 v = (ViInt3)fieldValue;

        string parentPath = FieldTypeManager.GetPath(fieldStack);

        string fieldstr = parentPath == String.Empty ? string.Format("{0}=({1} {2} {3})"
                        , me.Info.Name, v.x, v.y, v.z) : String.Format("{0}.{1}=({2} {3} {4})"
                        , parentPath, me.Info.Name, v.x, v.y, v.z);

        sb.AppendLineEx(fieldstr);
    }
}

public class FieldArrayPrinter : CollectionElementPrinter, FieldTypePrinterInterface
{
    public FieldArrayPrinter()
        : base()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        // fieldValue must be a non-null Array, since the cast yields null for anything else and
        // Length would then throw.
        Array array = fieldValue as Array;
        for (int i = 0; i < array.Length; ++i)
        {
            // An exception while reading or printing one element is swallowed, so the remaining
            // indices still print.
            try
            {
                object elem = array.GetValue(i);
                Printf(elem, i, me, fieldValue, ref fieldStack, ref objectStack, ref sb);
            }
            catch (System.Exception)
            {
            	//这里的数组有可能越界.暂时不做打印
            }

        }
    }
}

public class FieldListPrinter : CollectionElementPrinter, FieldTypePrinterInterface
{

    public FieldListPrinter()
        : base()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        Type type = fieldValue.GetType();

        // Count and the Item indexer are read by name through reflection, so any type exposing
        // both members can be walked this way, not only List<T>.
        int count = Convert.ToInt32(type.GetProperty("Count").GetValue(fieldValue, null));

        for (int i = 0; i < count; ++i)
        {
            // The indexer is called with the loop index as its only argument.
            object elem = type.GetProperty("Item").GetValue(fieldValue, new object[] { i });

            Printf(elem, i, me, fieldValue, ref fieldStack, ref objectStack, ref sb);
        }
    }
}

public class FieldDictPrinter : CollectionElementPrinter, FieldTypePrinterInterface
{
    public FieldDictPrinter()
        : base()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        // The key type comes from the declared field type's first generic argument, not from the
        // runtime value. A non-primitive key logs an error and prints nothing.
        Type keyType = me.Info.FieldType.GetGenericArguments()[0];

        if (!FieldTypeManager.IsPrimitive(keyType))
        {
            ViDebuger.Error("dict is error!");
            return;
        }

        Type type = fieldValue.GetType();

        int count = Convert.ToInt32(type.GetProperty("Count").GetValue(fieldValue, null));

        // An empty dictionary returns before the IDictionary cast and the loop.
        if (count == 0)
            return;

        int index = 0;

        System.Collections.IDictionary dict = fieldValue as System.Collections.IDictionary;

        // Only values are printed, and index counts positions in enumeration order. Two entries
        // print as [0] and [1] whatever their keys are.
        foreach (System.Collections.DictionaryEntry de in dict)
        {
            Printf(de.Value, index, me, fieldValue, ref fieldStack, ref objectStack, ref sb);
            index++;
        }
    }
}

public class FieldAuraListPrinter : CollectionElementPrinter, FieldTypePrinterInterface
{

    public FieldAuraListPrinter()
        : base()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {

        ViRefList2<UnitAura> l = fieldValue as ViRefList2<UnitAura>;

        // The cursor lives inside the list, so BeginIterator resets it and this walk leaves it at
        // the end.
        l.BeginIterator();
        int index = 0;
        while (!l.IsEnd())
        {
            ViRefNode2<UnitAura> node = l.CurrentNode;
            // The cursor moves on before the node's data is printed. The node reference taken
            // beforehand is what gets printed.
            l.Next();

            Printf(node.Data, index, me, fieldValue, ref fieldStack, ref objectStack, ref sb);

            index++;
        }
    }
}

public class FieldHitEffectListPrinter : CollectionElementPrinter, FieldTypePrinterInterface
{

    public FieldHitEffectListPrinter()
        : base()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        ViRefList2<UnitHitEffect> l = fieldValue as ViRefList2<UnitHitEffect>;
        
        // A null value, or a value that is not a ViRefList2<UnitHitEffect>, prints nothing.
        if(l==null)
        {
            return;
        }

        l.BeginIterator();
        int index = 0;
        while (!l.IsEnd())
        {
            ViRefNode2<UnitHitEffect> node = l.CurrentNode;
            l.Next();

            // Each node's data is printed as an element, so every hit effect appears under the
            // field name with its index.
            Printf(node.Data, index, me, fieldValue, ref fieldStack, ref objectStack, ref sb);

            index++;
        }
    }
}


public class FieldOtherPrinter : FieldTypePrinterInterface
{
    public FieldOtherPrinter()
    {

    }

    public void Printf(MemberInfoPrinter me, object fieldValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        // Passes the value to the member's own nested printer. A member without one prints
        // nothing.
        if (me.Printer != null)
        {
            me.Printer.Printf(fieldValue, ref fieldStack, ref objectStack, ref sb);
        }
    }
}
