/// <summary>
/// Config row of an aura's look: the effects attached to the avatar, the avatar effects it lasts
/// with, and the start, loop and end animations.
/// </summary>
public class VisualAuraStruct : ViSealedData
{
    public ViStaticArray<AttachExpressStruct> express = new ViStaticArray<AttachExpressStruct>(6);
    public ViStaticArray<ViForeignKeyStruct<AvatarDurationVisualStruct>> durationVisual = new ViStaticArray<ViForeignKeyStruct<AvatarDurationVisualStruct>>(3);
    public AnimStruct animStart;
    public AnimStruct animLoop;
    public AnimStruct animEnd;
}
