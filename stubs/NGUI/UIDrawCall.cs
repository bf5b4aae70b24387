// Stands in for NGUI's UIDrawCall: the render batch of a panel; the stand-in draws nothing.
public class UIDrawCall
{
    public enum Clipping
    {
        None,
        SoftClip,
    }

    public int renderQueue;
}
