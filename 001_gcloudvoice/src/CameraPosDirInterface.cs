/// <summary>
/// Camera source exposing position, look-at point and field, with a settable distance that is
/// advanced per frame by Update.
/// </summary>
public interface CameraPosDirInterface
{
    ViVector3 Position {get;}
    ViVector3 LookAt {get;}
    float Distance {get; set;}
    float Field {get;}
    void Update(float deltaTime);
}
