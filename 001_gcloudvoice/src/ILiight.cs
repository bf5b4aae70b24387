/// <summary>
/// A light that LightController updates every frame and destroys on Clear.
/// </summary>
public interface ILiight
{
    void Update(float deltaTime);
    void Destory();
}
