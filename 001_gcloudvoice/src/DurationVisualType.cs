/// <summary>
/// Kinds of timed visual effect numbered 1 to 13, covering animation, scale, colour, materials,
/// camera field and more. NONE is at zero.
/// </summary>
public enum DurationVisualType
{
    NONE = 0,
    MOTION_BLUE = 1,
    SCREEN_COLOR = 2,
    ANIMATION = 3,
    ANIMATION_SCALE = 4,
    ANIMATION_REPLACE = 5,
    SCALE = 6,
    COLOR = 7,
    HIDE = 8,
    CAMERA_FIELD = 9,
    COLOR_MATERIAL = 10,
    REPLACE_MATERIAL = 11,
    FADEOUT_MATERIAL = 12,
    REMNANT_SHADOW = 13,
}
