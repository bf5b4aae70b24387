/*
 * Writes and reads sealed-data records by ID only. A value is written as its uint ID, or 0 for
 * null, and read back by looking the ID up in ViSealedDB. Lists start with a packed count. PrintTo
 * adds record names to a string for display.
 */
using System;
using System.Collections.Generic;

public static class SealedDataSerializer
{
	public static void Append<TSealedData>(ViOStream OS,TSealedData value) where TSealedData:ViSealedData
	{
		if ( value != null )
			OS.Append( ( uint ) value.ID );
		else
		{
			UInt32 invalidID = 0;
			OS.Append( invalidID );
		}
	}

	public static void Append<TSealedData>(ViOStream OS,List<TSealedData> list) where TSealedData:ViSealedData
	{
		int size = list.Count;
		OS.AppendPacked( size );
		foreach ( TSealedData e in list )
		{
			Append<TSealedData>(OS,e);
		}
	}

	public static void Read<TSealedData>(ViIStream IS,out TSealedData value) where TSealedData:ViSealedData,new()
	{       
		int id;
		IS.Read( out id );
		value = ViSealedDB<TSealedData>.Data( id );
	}

	public static void Read<TSealedData>(ViIStream IS,out List<TSealedData> list) where  TSealedData:ViSealedData,new()
	{
		int  size;
		IS.ReadPacked( out size );
		// A count larger than the number of bytes left cannot be valid, so the read logs a warning
		// and returns an empty list without reading any entries.
		if ( size > IS.RemainLength )
		{
			ViDebuger.Warning( "Read List<TSealedData>.size Error" );
			list = new List<TSealedData>( );
			return;
		}
		list = new List<TSealedData>( );
		for ( int i = 0;i < size;i++ )
		{
			TSealedData value;
			Read<TSealedData>( IS,out value );
			list.Add( value );
		}
	}

	public static void PrintTo<TSealedData>(TSealedData value,ref string strValue) where  TSealedData:ViSealedData,new()
	{
		if ( value != null )
			strValue += value.Name;
	}

	public static void PrintTo<TSealedData>(List<TSealedData> list,ref string strValue) where  TSealedData:ViSealedData,new()
	{
		bool bFirst = true;
		// Null entries are skipped, and commas go only between printed names, so [a, null, b]
		// prints as "a,b".
		foreach ( TSealedData value in list )
		{
			if ( value == null )
				continue;
			if ( bFirst )
				bFirst = false;
			else
				strValue += ",";
			PrintTo<TSealedData>( value,ref strValue );
		}
	}
}
