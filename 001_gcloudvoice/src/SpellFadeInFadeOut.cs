using UnityEngine;

/// <summary>
/// Horizontal clip of a skill effect: keeps the clip range that SkillFadeInOut hands over, for the
/// effect's shader to read. Draws nothing itself.
/// </summary>
public class SpellFadeInFadeOut : MonoBehaviour
{
    public Vector4 StartPosition;
    public Vector4 EndPosition;

    public void Init(Vector4 startPosition, Vector4 endPosition)
    {
        StartPosition = startPosition;
        EndPosition = endPosition;
    }
}
