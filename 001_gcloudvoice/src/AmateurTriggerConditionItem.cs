/*
 * Config record for a trigger condition: a typed kind and three integer parameters.
 */
using ViGraphics;
using ViUI;

public class AmateurTriggerConditionItem
{
    public ViEnum32<AmateurTriggerConditionType> wType;
    public int Param0 ;
    public int Param1 ;
    //期望新手流程进行到的阶段
    public int Param2;
}
