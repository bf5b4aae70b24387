/// <summary>
/// Marks a space entity that has a visual body in the scene.
/// </summary>
public interface ViGeographicInterface
{
}
