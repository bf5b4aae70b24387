/*
 * Dumps, while SyncLogAssisstant is active, the field values of each hero's logic entity into the
 * Sync log using reflection. Begin registers ignore rules and one printer per FieldType, then
 * builds a ClassInfoPrinter for GameUnit. Its Parse creates one MemberInfoPrinter per field, and
 * nested class types get their own ClassInfoPrinter, cached in the static ClassMap. During
 * printing, a field-name stack records the dotted path and an object stack holds the objects being
 * visited so cycles are skipped. Begin must run before PrintfEnd, since the string builder and
 * root printer are null until then; End closes the log.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using System.Text;

/// <summary>
/// Classifies field types and holds the shared static tables: skip rules keyed by declaring type,
/// and the printer registered for each FieldType.
/// </summary>
public class FieldTypeManager
{
    /// <summary>
    /// Maps a parent type to the exact field types to skip when parsing it. Matching is by Type
    /// equality, so a field declared as a subclass of a listed type is still parsed.
    /// </summary>
    public static Dictionary<Type, List<Type>> _ingoreDict = new Dictionary<Type, List<Type>>();

    static Dictionary<FieldType, FieldTypePrinterInterface> _fieldTypeDict = new Dictionary<FieldType, FieldTypePrinterInterface>();

    /// <summary>
    /// Joins the path in push order: pushes "Hero" then "Skill" give "Hero.Skill". An empty stack
    /// gives an empty string.
    /// </summary>
    public static string GetPath(Stack<string> fieldStack)
    {
        if (fieldStack.Count > 0)
        {
            string result = string.Join(".", ToArray(fieldStack));
            return result;
        }
        return string.Empty;
    }

    /// <summary>
    /// Strings and enums count as simple values alongside CLR primitives.
    /// </summary>
    public static bool IsPrimitive(Type type)
    {
        return type.IsPrimitive || type == typeof(string) || type.IsEnum;
    }

    static bool IsDelegate(Type type)
    {
        return type.IsSubclassOf(typeof(Delegate));
    }

    static bool IsDict(Type type)
    {
        return type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(Dictionary<,>));
    }

    static bool IsList(Type type)
    {
        return type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(List<>));
    }

    static bool IsArray(Type type)
    {
        return type.IsArray;
    }

    static bool IsDoubleNode(Type type)
    {
        if (type.IsGenericType)
        {
            Type defType = type.GetGenericTypeDefinition();
            if (defType == typeof(ViDoubleLinkNode1<>) || defType == typeof(ViDoubleLinkNode2<>))
            {
                return true;
            }
        }
        return false;
    }

    static bool IsRefNode(Type type)
    {
        if (type.IsGenericType)
        {
            Type defType = type.GetGenericTypeDefinition();
            if (defType == typeof(ViRefNode1<>) || defType == typeof(ViRefNode2<>))
            {
                return true;
            }
        }
        return false;
    }

    static bool IsRefList(Type type)
    {
        if (type.IsGenericType)
        {
            Type defType = type.GetGenericTypeDefinition();
            if (defType == typeof(ViRefList1<>) || defType == typeof(ViRefList2<>))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Matches only the closed type ViRefList2&lt;UnitAura&gt;, not ViRefList1&lt;UnitAura&gt;.
    /// </summary>
    static bool IsAuraList(Type type)
    {
        if (type.IsGenericType)
        {
            return (type == typeof(ViRefList2<UnitAura>));
        }
        return false;
    }

    static bool IsHitEffectList(Type type)
    {
        if (type.IsGenericType)
        {
            return (type == typeof(ViRefList2<UnitHitEffect>));
        }
        return false;
    }

    static bool IsDoubleList(Type type)
    {
        if (type.IsGenericType)
        {
            Type defType = type.GetGenericTypeDefinition();
            if (defType == typeof(ViDoubleLink1<>) || defType == typeof(ViDoubleLink2<>))
            {
                return true;
            }
        }
        return false;
    }

    static bool IsVector3(Type type)
    {
        return (type == typeof(ViVector3));
    }

    static bool IsInt3(Type type)
    {
        return (type == typeof(ViInt3));
    }

    static bool IsIngoreType(Type type)
    {
        return (type.IsSubclassOf(typeof(ViFramEndCallbackInterface)));
    }

    public static bool IsPrintType(Type type)
    {
        return (typeof(ISyncLogPrint).IsAssignableFrom(type));
    }

    /// <summary>
    /// A Stack enumerates from the top, so the array is filled from the end. For pushes "A" then
    /// "B", enumeration yields "B" into index 1, then "A" into index 0.
    /// </summary>
    static string[] ToArray(Stack<string> fieldStack)
    {
        string[] result = new string[fieldStack.Count];
        int i = fieldStack.Count - 1;
        foreach (var f in fieldStack)
        {
            result[i] = f;
            i--;
        }
        return result;
    }

    /// <summary>
    /// Checks run in a fixed order and the first match wins. The UnitAura and UnitHitEffect lists
    /// are tested before the generic RefList check, which would also match them. Print is tested
    /// last, so a printable list or array is still classed by its container kind.
    /// </summary>
    public static FieldType GetType(Type type)
    {
        if (IsPrimitive(type)) {
            return FieldType.Simple;
        }

        if (IsVector3(type))
        {
            return FieldType.Vector3;
        }

        if (IsInt3(type))
        {
            return FieldType.Int3;
        }

        // Types derived from ViFramEndCallbackInterface get None, which has no printer registered
        // in AddFieldPrinter, so their fields print nothing.
        if (IsIngoreType(type))
        {
            return FieldType.None;
        }

        // Delegate, DoubleNode, RefNode, RefList and DoubleList also have no printer registered in
        // AddFieldPrinter, so such fields are parsed but print nothing.
        if (IsDelegate(type))
        {
            return FieldType.Delegate;
        }

        if (IsArray(type))
        {
            return FieldType.Array;
        }

        if (IsList(type))
        {
            return FieldType.List;
        }

        if (IsDict(type))
        {
            return FieldType.Dict;
        }

        if (IsDoubleNode(type))
        {
            return FieldType.DoubleNode;
        }

        if (IsRefNode(type))
        {
            return FieldType.RefNode;
        }

        if (IsAuraList(type))
        {
            return FieldType.UnitAuraList;
        }

        if (IsHitEffectList(type))
        {
            return FieldType.UnitHitEffectList;
        }

        if (IsRefList(type))
        {
            return FieldType.RefList;
        }

        if (IsDoubleList(type))
        {
            return FieldType.DoubleList;
        }

        if (IsPrintType(type))
        {
            return FieldType.Print;
        }
        return FieldType.Other;
    }

    /// <summary>
    /// Adds one skip rule. Duplicates are ignored, and the first rule for a parent creates its
    /// list.
    /// </summary>
    public static void AddIngore(Type parentType, Type fieldType)
    {
        if (_ingoreDict.ContainsKey(parentType))
        {
            List<Type> ignoreTypeList = _ingoreDict[parentType];
            if (!ignoreTypeList.Contains(fieldType))
            {
                ignoreTypeList.Add(fieldType);
            }
        }
        else
        {
            List<Type> l = new List<Type>();
            l.Add(fieldType);
            _ingoreDict[parentType] = l;
        }
    }

    /// <summary>
    /// Walks parentType and its base types up to object, returning true if any of them lists
    /// fieldType. For example, the rule on ViSpaceEntity also skips ViSpace fields of any class
    /// derived from it.
    /// </summary>
    public static bool IsIngore(Type parentType, Type fieldType)
    {
        if (parentType == typeof(object))
        {
            return false;
        }
        if (_ingoreDict.ContainsKey(parentType))
        {
            bool ignoreField = _ingoreDict[parentType].Contains(fieldType);
            if (ignoreField == false)
            {
                return IsIngore(parentType.BaseType, fieldType);
            }
            else
            {
                return true;
            }
        }
        else
        {
            return IsIngore(parentType.BaseType, fieldType);
        }
    }

    /// <summary>
    /// The first printer registered for a type wins and later ones are ignored, so a repeated Begin
    /// keeps the original printers.
    /// </summary>
    public static void Register(FieldType type, FieldTypePrinterInterface ftInterface)
    {
        if (_fieldTypeDict.ContainsKey(type) == false)
        {
            _fieldTypeDict[type] = ftInterface;
        }
    }

    /// <summary>
    /// Classifies by the runtime type of the value, not by a declared field type.
    /// </summary>
    public static FieldTypePrinterInterface GetFieldPrinter(object field)
    {
        return GetFieldPrinter(FieldTypeManager.GetType(field.GetType()));
    }

    public static FieldTypePrinterInterface GetFieldPrinter(FieldType type)
    {
        if (_fieldTypeDict.ContainsKey(type))
        {
            return _fieldTypeDict[type];
        }
        // Null means no printer for this type, and MemberInfoPrinter.Printf then prints nothing
        // for the field.
        return null;
    }

}

/// <summary>
/// Per-field printer: caches the FieldInfo, its FieldType and, for class-like fields, the
/// ClassInfoPrinter used to descend into them.
/// </summary>
public class MemberInfoPrinter
{
    public string Name;
    public FieldInfo Info;
    public FieldType FType;
    public ClassInfoPrinter Printer;

    public MemberInfoPrinter(FieldInfo info)
    {
        Info = info;
        FType = FieldTypeManager.GetType(Info.FieldType);

        // Only Other and Print fields get a class printer. A type already in ClassMap reuses its
        // printer, which stops recursion for self-referencing types: the ClassInfoPrinter
        // constructor adds itself to ClassMap before Parse runs.
        if (FType == FieldType.Other || FType == FieldType.Print)
        {
            if (ClassInfoPrinter.IsType(info.FieldType) == false)
            {
                Printer = new ClassInfoPrinter(info.FieldType);
                // Print types get an unparsed printer whose MemberList stays empty.
                if (FType == FieldType.Other)
                {
                    Printer.Parse();
                }
            }
            else
            {
                Printer = ClassInfoPrinter.GetClassEx(info.FieldType);
            }
        }
    }

    public void Printf(object parentValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        object v = null;
        
        v = Info.GetValue(parentValue);
        // Null values and objects already on the object stack are skipped. The second check keeps
        // a field that points back to an ancestor from recursing forever.
        if (v == null || objectStack.Contains(v))
        {
            return;
        }

        FieldTypePrinterInterface ftPrinter = FieldTypeManager.GetFieldPrinter(FType);
        if (ftPrinter == null)
        {
            return;
        }
        
        // Only Other pushes a path segment and an object. ClassInfoPrinter.Printf pops one of each
        // after printing its members, which keeps pushes and pops paired.
        if (FType == FieldType.Other)
        {
            fieldStack.Push(Info.Name);
            objectStack.Push(v);
        }

        ftPrinter.Printf(this, v, ref fieldStack, ref objectStack, ref sb);
    }
}

/// <summary>
/// Reflected layout of one class: its member printers, shared through the static ClassMap keyed by
/// Type.
/// </summary>
public class ClassInfoPrinter
{
    public Type CType;
    public string Name;
    public object Value;
    public List<MemberInfoPrinter> MemberList = new List<MemberInfoPrinter>();
    public static Dictionary<Type, ClassInfoPrinter> ClassMap = new Dictionary<Type, ClassInfoPrinter>();

    public ClassInfoPrinter(Type type)
    {
        CType = type;
        // Registering here, before Parse, lets member printers that meet this same type find it in
        // ClassMap instead of building another.
        AddType(type, this);
    }

    public static bool IsType(Type type)
    {
        return ClassMap.ContainsKey(type);
    }

    public static ClassInfoPrinter GetClassEx(Type type)
    {
        return ClassMap[type];
    }

    public static void AddType(Type type, ClassInfoPrinter cex)
    {
        ClassMap[type] = cex;
    }

    /// <summary>
    /// Collects public and non-public instance fields, dropping those whose type is ignored for
    /// CType or any of its bases.
    /// </summary>
    public void Parse()
    {
        Type type = CType;
        List<FieldInfo> fs = new List<FieldInfo>();
        fs.AddRange(type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance));
        // GetFields on a derived type does not return private fields declared on its base, so
        // those of SpaceEntity are added explicitly when it is the direct base.
        if (type.BaseType == typeof(SpaceEntity))
        {
            fs.AddRange(type.BaseType.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance));
        }
        foreach (var f in fs)
        {
            if (FieldTypeManager.IsIngore(CType, f.FieldType))
            {
                continue;
            }
            MemberInfoPrinter memberPrinter = new MemberInfoPrinter(f);
            MemberList.Add(memberPrinter);
        }
    }

    public void Printf(object parentValue, ref Stack<string> fieldStack, ref Stack<object> objectStack, ref StringBuilder sb)
    {
        foreach (var m in MemberList)
        {
            m.Printf(parentValue, ref fieldStack, ref objectStack, ref sb);
        }

        // These pops close the segment and object pushed by MemberInfoPrinter for Other fields. At
        // the root, PrintfEnd pushes only the entity, so the field stack is empty and only the
        // object is popped, leaving both stacks empty for the next hero.
        if (fieldStack.Count > 0)
        {
            fieldStack.Pop();
        }

        if (objectStack.Count > 0)
        {
            objectStack.Pop();
        }
    }
}

/// <summary>
/// Static front end for the Sync log; every public method returns at once while Active is false.
/// </summary>
public class SyncLogAssisstant
{

    private static StringBuilder _stringBuilder = null;
    private static ClassInfoPrinter _classPrinter;
    private static bool _active;


    public static bool Active { get { return _active; } set { _active = value; } }


    public static void Begin()
    {
        if (!Active)
        {
            return;
        }
        AddIngore();
        AddFieldPrinter();

        // One 1 MiB builder is allocated per Begin and reused for every hero, being cleared before
        // each one.
        _stringBuilder = new StringBuilder(1024 * 1024);

        // The root printer is parsed once here and reused by every later PrintfEnd.
        _classPrinter = new ClassInfoPrinter(typeof(GameUnit));
        _classPrinter.Parse();

        LogHelper.CreateLoger(LogCategory.Sync);
    }

    /// <summary>
    /// Skip rules by declaring type. Through the base-type walk in IsIngore, each rule also applies
    /// to subclasses of its parent type.
    /// </summary>
    static void AddIngore()
    {
        FieldTypeManager.AddIngore(typeof(ViSpaceEntity), typeof(ViSpace));
        FieldTypeManager.AddIngore(typeof(ViSpaceEntity), typeof(ViSpaceChunk));

        FieldTypeManager.AddIngore(typeof(GameUnit), typeof(EntityStruct));
        FieldTypeManager.AddIngore(typeof(GameUnit), typeof(EntityControllor));
        FieldTypeManager.AddIngore(typeof(GameUnit), typeof(SpaceRewardStruct));

        FieldTypeManager.AddIngore(typeof(EntityProperty), typeof(EntityStruct));
        FieldTypeManager.AddIngore(typeof(EntityProperty), typeof(GameUnit));

        FieldTypeManager.AddIngore(typeof(SkillSlot), typeof(SpellStruct));

        FieldTypeManager.AddIngore(typeof(AttackSpell), typeof(AttackStruct[]));
        FieldTypeManager.AddIngore(typeof(AttackSpell), typeof(EffectInterface));
        FieldTypeManager.AddIngore(typeof(AttackSpell), typeof(ValueEventParam));
        FieldTypeManager.AddIngore(typeof(AttackSpell), typeof(GameUnit));
        
        FieldTypeManager.AddIngore(typeof(ApplyTarget), typeof(GameUnit));

        FieldTypeManager.AddIngore(typeof(Detector), typeof(ViSpace));
        FieldTypeManager.AddIngore(typeof(FreeDetector), typeof(GameUnit));
        FieldTypeManager.AddIngore(typeof(EntityDetector), typeof(GameUnit));
        FieldTypeManager.AddIngore(typeof(AutoAttackDetector), typeof(GameUnit));

        FieldTypeManager.AddIngore(typeof(AuraInterface), typeof(AuraStruct));
        FieldTypeManager.AddIngore(typeof(UnitAura), typeof(EffectInterface));

        FieldTypeManager.AddIngore(typeof(SpellHandleInterface), typeof(GameUnit));
        FieldTypeManager.AddIngore(typeof(SpellHandleInterface), typeof(LuaInterface.LuaTable));
        FieldTypeManager.AddIngore(typeof(SpellHandleInterface), typeof(ViStaticArray<SpellEffectValue>));

        FieldTypeManager.AddIngore(typeof(HitEffectInterface), typeof(HitEffectStruct));
    }

    static void AddFieldPrinter()
    {
        FieldTypeManager.Register(FieldType.Simple, new FieldSimplePrinter());
        FieldTypeManager.Register(FieldType.Vector3, new FieldVector3Printer());
        FieldTypeManager.Register(FieldType.Int3, new FieldInt3Printer());
        FieldTypeManager.Register(FieldType.Array, new FieldArrayPrinter());
        FieldTypeManager.Register(FieldType.List, new FieldListPrinter());
        FieldTypeManager.Register(FieldType.Dict, new FieldDictPrinter());
        FieldTypeManager.Register(FieldType.Print, new FieldLogPrinter());
        FieldTypeManager.Register(FieldType.Other, new FieldOtherPrinter());
        FieldTypeManager.Register(FieldType.UnitAuraList, new FieldAuraListPrinter());
        FieldTypeManager.Register(FieldType.UnitHitEffectList, new FieldHitEffectListPrinter());
    }

    public static void PrintBegin()
    {
        if (!Active)
        {
            return;
        }

        // Writes the logic frame number as a header line ahead of that frame's per-hero dumps.
        LogHelper.LogInternal(LogCategory.Sync, string.Format("frameNum: {0}", FrameSynchr.Instance.LogicFrame));
    }

    public static void End()
    {
        if (!Active)
        {
            return;
        }

        LogHelper.CloseLoger(LogCategory.Sync);
    }

    public static void Printf(string log)
    {
        if (!Active)
        {
            return;
        }

        LogHelper.LogInternal(LogCategory.Sync, log);
    }

    public static void PrintfEnd()
    {
        if (!Active)
        {
            return;
        }

        // Both stacks are shared by all heroes in this call and stay balanced through the pops in
        // ClassInfoPrinter.Printf.
        Stack<string> fieldStack = new Stack<string>();
        Stack<object> objectStack = new Stack<object>();
        var heros = EntityManage.Instance.Heros;
        foreach (var item in heros)
        {
            var hero = item.Value;
            var entity = hero.LogicEntity;
            
            StringBuilderCache.Clear(_stringBuilder);

            objectStack.Push(entity);
            // Each hero's dump is built in the reused builder and logged as one entry.
            _classPrinter.Printf(entity, ref fieldStack, ref objectStack, ref _stringBuilder);
            LogHelper.LogInternal(LogCategory.Sync, _stringBuilder.ToString());
        }
    }
}
