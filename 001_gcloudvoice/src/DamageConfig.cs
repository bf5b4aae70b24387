/*
 * Two config row types, each holding one Describe text for skill damage or addition.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class SkillDmgDesStruct: ViSealedData
{	
	public string Describe;
}
	
[StructLayout(LayoutKind.Sequential)]
public class SkillAdditionDesStruct: ViSealedData
{	
	public string Describe;
}
