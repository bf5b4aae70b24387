/*
 * Serializes a DepositProperty's five Int64 fields (OrderNo, CreateTime1970, ExecTime1970, Money
 * and Value) in one fixed order. It uses a binary pair, a fallible string parse and a keyed
 * dictionary pair. Because all five share one type, an order mismatch between writer and reader
 * would not stop parsing; it would only mix the values up.
 */
using System;

public static class DepositPropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, DepositProperty value)
	{
		// OrderNo leads and Value trails, and both Read overloads follow the same sequence.
		ViSerializer<Int64>.Append(OS, value.OrderNo);
		ViSerializer<Int64>.Append(OS, value.CreateTime1970);
		ViSerializer<Int64>.Append(OS, value.ExecTime1970);
		ViSerializer<Int64>.Append(OS, value.Money);
		ViSerializer<Int64>.Append(OS, value.Value);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out DepositProperty value)
	{
		ViSerializer<Int64>.Read(IS, out value.OrderNo);
		ViSerializer<Int64>.Read(IS, out value.CreateTime1970);
		ViSerializer<Int64>.Read(IS, out value.ExecTime1970);
		ViSerializer<Int64>.Read(IS, out value.Money);
		ViSerializer<Int64>.Read(IS, out value.Value);
	}
	public static bool Read(ViStringIStream IS, out DepositProperty value)
	{
		// Default first keeps value assigned on every early return. A failure on Money returns
		// false with OrderNo and both times already set and Value still 0.
		value = default(DepositProperty);
		if(false == ViSerializer<Int64>.Read(IS, out value.OrderNo))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.CreateTime1970))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.ExecTime1970))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.Money))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.Value))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, DepositProperty value)
	{ 
		// With head "Dep", this produces keys "Dep.OrderNo" through "Dep.Value".
		ViSerializer<Int64>.Append(OS,head+".OrderNo",value.OrderNo);
		ViSerializer<Int64>.Append(OS,head+".CreateTime1970",value.CreateTime1970);
		ViSerializer<Int64>.Append(OS,head+".ExecTime1970",value.ExecTime1970);
		ViSerializer<Int64>.Append(OS,head+".Money",value.Money);
		ViSerializer<Int64>.Append(OS,head+".Value",value.Value);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out DepositProperty value)
	{
		value = new DepositProperty();
		ViSerializer<Int64>.Read(IS,head,out value.OrderNo);
		ViSerializer<Int64>.Read(IS,head,out value.CreateTime1970);
		ViSerializer<Int64>.Read(IS,head,out value.ExecTime1970);
		ViSerializer<Int64>.Read(IS,head,out value.Money);
		ViSerializer<Int64>.Read(IS,head,out value.Value);
	}
	#endregion
}
