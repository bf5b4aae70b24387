/// <summary>
/// Static factory for visual effects. Each method returns null when the visual struct is null.
/// Otherwise it creates one effect object, starts it with the given placement and returns it as an
/// EffectInterface for the caller to end later. Placement is either a position provider or an
/// Avatar, and the overload picks which start method runs. No state is kept between calls.
/// </summary>
public class VisualEffectManager
{
	/// <summary>
	/// Starting a hit effect also starts the camera shakes configured in its procs.
	/// </summary>
	public static EffectInterface CreateHitEffect(VisualHitEffectStruct visual, ViProvider<ViInt3> posProvider)
	{
		if(visual == null)
			return null;

		VisualHitEffect effect = new VisualHitEffect();
		effect.Start(visual, posProvider);
		return effect;
	}

	/// <summary>
	/// Placement is resolved from the avatar's attach nodes inside VisualHitEffect.
	/// </summary>
	public static EffectInterface CreateHitEffect(VisualHitEffectStruct visual, Avatar avatar)
	{
		if(visual == null)
			return null;

		VisualHitEffect effect = new VisualHitEffect();
		effect.Start(visual, avatar);
		return effect;
	}

	/// <summary>
	/// Passes attackSpeed through unchanged to StartHitEffect.
	/// </summary>
	public static EffectInterface CreateSpellEffect(VisualSpellStruct visual, ViProvider<ViInt3> posProvider, int attackSpeed)
	{
		if(visual == null)
			return null;

		VisualSpellEffect effect = new VisualSpellEffect();
		effect.StartHitEffect(visual, posProvider, attackSpeed);
		return effect;
	}

	public static EffectInterface CreateSpellEffect(VisualSpellStruct visual, Avatar avatar, int attackSpeed)
	{
		if(visual == null)
			return null;

		VisualSpellEffect effect = new VisualSpellEffect();
		effect.StartHitEffect(visual, avatar, attackSpeed);
		return effect;
	}

	public static EffectInterface CreateSkillEffect(VisualSkillStruct visual, ViProvider<ViInt3> posProvider)
	{
		if(visual == null)
			return null;

		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartHitEffect(visual, posProvider);
		return effect;
	}

    /// <summary>
    /// Same as the overload above, but it also passes yaw to StartHitEffect.
    /// </summary>
    public static EffectInterface CreateSkillEffect(VisualSkillStruct visual, ViProvider<ViInt3> posProvider, int yaw)
    {
        if (visual == null)
            return null;

        VisualSkillEffect effect = new VisualSkillEffect();
        effect.StartHitEffect(visual, posProvider, yaw);
        return effect;
    }

    public static EffectInterface CreateSkillEffect(VisualSkillStruct visual, Avatar avatar)
	{
		if(visual == null)
			return null;

		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartHitEffect(visual, avatar);
		return effect;
	}

    /// <summary>
    /// Unlike the other skill overloads, two fixed points produce a VisualSpecialEffect rather than
    /// a VisualSkillEffect.
    /// </summary>
    public static EffectInterface CreateSkillEffect(VisualSkillStruct visual, ViVector3 fromPos, ViVector3 toPos)
    {
        if (visual == null)
            return null;

        VisualSpecialEffect effect = new VisualSpecialEffect();
        effect.Start(visual, fromPos, toPos);
        return effect;
    }

    /// <summary>
    /// scale arrives in thousandths and is multiplied by 0.001f, so 1000 gives 1.0f and 2500 gives
    /// 2.5f. A scale of 0 stays 0, which makes VisualAuraEffect use each express entry's own Scale.
    /// </summary>
    public static EffectInterface CreateAuraEffect(VisualAuraStruct visual, ViProvider<ViInt3> posProvider, int scale, bool active)
    {
        if (visual == null)
            return null;

        VisualAuraEffect effect = new VisualAuraEffect();
        effect.Start(visual, posProvider, scale * 0.001f, active);
        return effect;
    }

	/// <summary>
	/// The avatar variant also plays the aura's animations and duration visuals, with the same
	/// thousandths scale.
	/// </summary>
	public static EffectInterface CreateAuraEffect(VisualAuraStruct visual, Avatar avatar, int scale, bool active)
	{
		if(visual == null)
			return null;

		VisualAuraEffect effect = new VisualAuraEffect();
		effect.Start(visual, avatar, scale * 0.001f, active);
		return effect;
	}

	/// <summary>
	/// Link effects join two ends over flyDuration. There are provider-to-provider,
	/// avatar-to-avatar and avatar-to-provider overloads, but none from provider to avatar.
	/// </summary>
	public static EffectInterface CreateLinkEffect(VisualSkillStruct visual, ViProvider<ViInt3> from, ViProvider<ViInt3> to, int flyDuration)
	{
		if(visual == null)
			return null;

		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartLinkEffect(visual, from, to, flyDuration);
		return effect;
	}

	public static EffectInterface CreateLinkEffect(VisualSkillStruct visual, Avatar avatarFrom, Avatar avatarTo, int flyDuration)
	{
		if(visual == null)
			return null;

		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartLinkEffect(visual, avatarFrom, avatarTo, flyDuration);
		return effect;
	}

	public static EffectInterface CreateLinkEffect(VisualSkillStruct visual, Avatar avatarFrom, ViProvider<ViInt3> to, int flyDuration)
	{
		if(visual == null)
			return null;

		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartLinkEffect(visual, avatarFrom, to, flyDuration);
		return effect;
	}

	/// <summary>
	/// Travel effects move from one end to the other at the given speed, and the four overloads
	/// below cover every mix of provider and avatar ends.
	/// </summary>
	public static EffectInterface CreateTravelEffect(VisualSkillStruct visual, int speed, ViProvider<ViInt3> from, ViProvider<ViInt3> to)
	{
		if(visual == null)
			return null;
		
		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartTravelEffect(visual, speed, from, to);
		return effect;
	}

	public static EffectInterface CreateTravelEffect(VisualSkillStruct visual, int speed, Avatar avatarFrom, ViProvider<ViInt3> to)
	{
		if(visual == null)
			return null;
		
		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartTravelEffect(visual, speed, avatarFrom, to);
		return effect;
	}

	public static EffectInterface CreateTravelEffect(VisualSkillStruct visual, int speed, ViProvider<ViInt3> from, Avatar to)
	{
		if(visual == null)
			return null;
		
		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartTravelEffect(visual, speed, from, to);
		return effect;
	}

	public static EffectInterface CreateTravelEffect(VisualSkillStruct visual, int speed, Avatar avatarFrom, Avatar avatarTo)
	{
		if(visual == null)
			return null;
		
		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartTravelEffect(visual, speed, avatarFrom, avatarTo);
		return effect;
	}

	/// <summary>
	/// These overloads hand the motor to StartTravelEffect along with speed. Only the
	/// provider-provider and avatar-avatar pairs have one.
	/// </summary>
	public static EffectInterface CreateTravelEffect(VisualSkillStruct visual, int speed, ViProvider<ViInt3> from, ViProvider<ViInt3> to, ViMotorInterface motor)
	{
		if(visual == null)
			return null;
		
		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartTravelEffect(visual, speed, from, to, motor);
		return effect;
	}

	public static EffectInterface CreateTravelEffect(VisualSkillStruct visual, int speed, Avatar avatarFrom, Avatar avatarTo, ViMotorInterface motor)
	{
		if(visual == null)
			return null;
		
		VisualSkillEffect effect = new VisualSkillEffect();
		effect.StartTravelEffect(visual, speed, avatarFrom, avatarTo, motor);
		return effect;
	}
}
