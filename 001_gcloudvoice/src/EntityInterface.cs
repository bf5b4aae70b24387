/// <summary>
/// Entities receive separate logic and visual updates, each given an integer delta time.
/// </summary>
public interface EntityInterface
{
    void OnLogicUpdate(int deltaTime);
    void OnVisualUpdate(int deltaTime);
}
