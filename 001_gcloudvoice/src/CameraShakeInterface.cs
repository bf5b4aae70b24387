/// <summary>
/// Camera shake source supplying a position offset, with a write-only scale.
/// </summary>
public interface CameraShakeInterface
{
    ViVector3 Offset {get;}
    float Scale {set;}
}
