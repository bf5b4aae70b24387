/*
 * Carries a player's offline snapshot: a level, the occupation, gender and faction bytes, two
 * currency balances with their spent totals, and a modification record list for each currency.
 * Read, Write and Print each run the base class first and then handle the ten added fields in one
 * fixed order. Because of that shared order, binary data appended by Write is read back by Read
 * field for field. Print sends the same values to a dictionary stream, keying each one by the
 * caller's head prefix plus the field name.
 */
using System.Collections.Generic;

public class PlayerOfflineBoxProperty : PlayerComponentProperty
{
    public short Level;
    public byte Occupation;
    public byte Gender;
    public byte Faction;
    public long ZuanShi;
    public long CostZuanShi;
    public long JinZi;
    public long CostJinZi;
    public List<MoneyModRecordProperty> ZuanShiModRecordList;
    public List<MoneyModRecordProperty> JinZiModRecordList;
    
    public PlayerOfflineBoxProperty() {}
    /// <summary>
    /// Adds ten, one per declared field whether scalar or list, so this counts fields rather than
    /// bytes: the four longs alone would need 32 bytes.
    /// </summary>
    public static readonly int SIZE = PlayerComponentProperty.SIZE + 10;
    public static readonly int INDEX_PROPERTY_COUNT = PlayerComponentProperty.INDEX_PROPERTY_COUNT + 0;
    /// <summary>
    /// Must consume fields in exactly the order Write appends them. Reordering or inserting a field
    /// in only one of the two methods shifts every later value.
    /// </summary>
    public void Read(ViIStream IS)
    {
        base.Read(IS);
        ViSerializer<short>.Read(IS,out Level);
        ViSerializer<byte>.Read(IS,out Occupation);
        ViSerializer<byte>.Read(IS,out Gender);
        ViSerializer<byte>.Read(IS,out Faction);
        ViSerializer<long>.Read(IS,out ZuanShi);
        ViSerializer<long>.Read(IS,out CostZuanShi);
        ViSerializer<long>.Read(IS,out JinZi);
        ViSerializer<long>.Read(IS,out CostJinZi);
        // The type argument here is the element type MoneyModRecordProperty, not the list type,
        // and the list is produced through the out parameter.
        ViSerializer<MoneyModRecordProperty>.Read(IS,out ZuanShiModRecordList);
        ViSerializer<MoneyModRecordProperty>.Read(IS,out JinZiModRecordList);
    }
    public void Write(ViOStream OS)
    {
        base.Write(OS);
        ViSerializer<short>.Append(OS, Level);
        ViSerializer<byte>.Append(OS, Occupation);
        ViSerializer<byte>.Append(OS, Gender);
        ViSerializer<byte>.Append(OS, Faction);
        ViSerializer<long>.Append(OS, ZuanShi);
        ViSerializer<long>.Append(OS, CostZuanShi);
        ViSerializer<long>.Append(OS, JinZi);
        ViSerializer<long>.Append(OS, CostJinZi);
        ViSerializer<MoneyModRecordProperty>.Append(OS, ZuanShiModRecordList);
        ViSerializer<MoneyModRecordProperty>.Append(OS, JinZiModRecordList);
    }
    public void Print(string head, ViStringDictionaryStream OS)
    {
        base.Print(head, OS);
        ViSerializer<short>.Append(OS, head + "Level", Level);
        ViSerializer<byte>.Append(OS, head + "Occupation", Occupation);
        ViSerializer<byte>.Append(OS, head + "Gender", Gender);
        ViSerializer<byte>.Append(OS, head + "Faction", Faction);
        ViSerializer<long>.Append(OS, head + "ZuanShi", ZuanShi);
        ViSerializer<long>.Append(OS, head + "CostZuanShi", CostZuanShi);
        ViSerializer<long>.Append(OS, head + "JinZi", JinZi);
        ViSerializer<long>.Append(OS, head + "CostJinZi", CostJinZi);
        ViSerializer<MoneyModRecordProperty>.Append(OS, head + "ZuanShiModRecordList", ZuanShiModRecordList);
        ViSerializer<MoneyModRecordProperty>.Append(OS, head + "JinZiModRecordList", JinZiModRecordList);
    }
}
