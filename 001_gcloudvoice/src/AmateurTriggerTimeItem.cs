/*
 * Config record for a trigger time: a typed kind, four integer parameters and a start index.
 */
using ViGraphics;
using ViUI;

public class AmateurTriggerTimeItem
{
    public ViEnum32<AmateurTriggerTimeType> wType;
    public int Param0 ;
    public int Param1 ;
    public int Param2 ;
    public int Param3 ;
    public int dwStartIndex;

}
