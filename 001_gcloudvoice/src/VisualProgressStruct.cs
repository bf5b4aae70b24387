/*
 * Config row for a progress display: description, icon, colour key and direction type.
 */
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public class VisualProgressStruct : ViSealedData
{
	public string Desc;
	public string Icon;
	public ViForeignKey<ColorStruct> Color;
	public int DirType;
}
