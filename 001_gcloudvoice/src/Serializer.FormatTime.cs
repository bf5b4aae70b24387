/*
 * Serializes FormatTime values as their Value field, and lists of them as a packed count followed
 * by each Value. PrintTo uses FormatTime.Print and joins list entries with commas.
 */
using System;
using System.Collections.Generic;

public static partial class Serializer
{
    //Serializer
    public static void Append(ViOStream OS, FormatTime value)
    {
        OS.Append( value.Value );
    }

    public static void Append(ViOStream OS, List<FormatTime> list)
    {
        OS.AppendPacked( list.Count );
        foreach ( FormatTime value in list )
        {
            OS.Append( value.Value );
        }
    }

    public static void Read(ViIStream IS, out FormatTime value)
    {
        IS.Read( out value.Value );
    }

    public static void Read(ViIStream IS, out List<FormatTime> list)
    {
        int size;
        IS.ReadPacked( out size );
        // A negative count, or one larger than the number of bytes left, gives an empty list and a
        // warning without reading any entries.
        if ( size < 0 || size > IS.RemainLength )
        {
            ViDebuger.Warning( "Read List<FormatTime>.size Error" );
            list = new List<FormatTime>( );
            return;
        }
        list = new List<FormatTime>( );
        // The size is checked above, so space for all entries is reserved once.
        list.Capacity = size;
        // Read assigns value.Value through out, so FormatTime must be a struct. Add therefore
        // stores a copy, and reusing one variable still gives separate entries.
        FormatTime value = new FormatTime( );
        for ( int i = 0;i < size;++i )
        {
            Read( IS,out value );
            list.Add( value );
        }
    }

    //Print
    public static void PrintTo(FormatTime value,ref string strValue)
    {
        strValue += value.Print( );
    }

    public static void PrintTo(List<FormatTime> list,ref string strValue)
    {
        bool bFrist = true;
        foreach ( FormatTime value in list )
        {
            if ( bFrist ) 
            {
                bFrist = false;
            }
            else
            { 
                strValue += ",";
            }
            PrintTo( value,ref strValue );
        }
    }
}
