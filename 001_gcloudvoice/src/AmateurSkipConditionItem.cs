/*
 * Config record for a skip condition: a typed kind and two integer parameters.
 */
using ViGraphics;
using ViUI;

public class AmateurSkipConditionItem
{
    public ViEnum32<AmateurSkipConditionType> wType;
    public int Param0 ;
    public int Param1 ;

}
