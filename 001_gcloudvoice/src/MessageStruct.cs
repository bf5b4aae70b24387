/*
 * Config rows for message display, with colours kept as ColorStruct rows referenced by foreign
 * key.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public class AtlasStruct : ViSealedData
{
	public string AtlasName;
}
	
[StructLayout( LayoutKind.Sequential )]
public class GameMessageStruct : ViSealedData
{
	public int Type;
	public ViForeignKey<ColorStruct> Color;
	public int Duration;
}

[StructLayout( LayoutKind.Sequential )]
public class EntityMessageStruct : ViSealedData
{
	public ViForeignKey<ColorStruct> Color;
}
	
[StructLayout( LayoutKind.Sequential )]
public class ColorStruct : ViSealedData
{
	static readonly string Template = "[{0}]{1}[-]";
	public string Color;

	/// <summary>
	/// Wraps value in colour tags: Color "ff0000" and value "Hi" give "[ff0000]Hi[-]". A null or
	/// empty value comes back unchanged, with no tags.
	/// </summary>
	public string ColorFormat( string value )
	{
		if( String.IsNullOrEmpty( value ) == true )
		    return value;
		
		string output = String.Empty;
		output = String.Format( Template, Color, value );
		return output;
	}
}
