/*
 * Serializes the fifteen client settings of a ClientSettingForAccountProperty in one fixed order
 * across a binary pair, a fallible string parse and a keyed dictionary pair. These cover the
 * graphics level, volume and mute values, and the cursor, camera and display options.
 * GraphicsLevel, the three mute fields, ParticleDisplay, WaterDisplay, HideRoundEntity and
 * ConfineGameCursor travel as Byte. The other seven travel as Single, which the code sometimes
 * spells float. The five methods must list the same fields with the same types in the same order,
 * since each reader takes values back exactly as the matching writer emitted them.
 */
using System;

public static class ClientSettingForAccountPropertySerializer
{
	#region Append
	/// <summary>
	/// Volume and mute values alternate per channel (main, music, sound), so each Single is
	/// followed by its Byte. ViSerializer&lt;float&gt; and ViSerializer&lt;Single&gt; are the same
	/// closed generic type, because float is the C# alias for System.Single.
	/// </summary>
	public static void Append(ViOStream OS, ClientSettingForAccountProperty value)
	{
		ViSerializer<Byte>.Append(OS, value.GraphicsLevel);
		ViSerializer<Single>.Append(OS, value.MainVolume);
		ViSerializer<Byte>.Append(OS, value.MainMute);
		ViSerializer<Single>.Append(OS, value.MusicVolume);
		ViSerializer<Byte>.Append(OS, value.MusicMute);
		ViSerializer<Single>.Append(OS, value.SoundVolume);
		ViSerializer<Byte>.Append(OS, value.SoundMute);
		ViSerializer<Single>.Append(OS, value.MouseScrollScale);
		ViSerializer<float>.Append(OS, value.CursorLock);
		ViSerializer<Byte>.Append(OS, value.ParticleDisplay);
		ViSerializer<Byte>.Append(OS, value.WaterDisplay);
		ViSerializer<Byte>.Append(OS, value.HideRoundEntity);
		ViSerializer<float>.Append(OS, value.CameraShake);
		ViSerializer<Byte>.Append(OS, value.ConfineGameCursor);
		ViSerializer<Single>.Append(OS, value.CameraView);
	}
	#endregion
	#region Read
	/// <summary>
	/// Reads the fifteen values back in the exact order Append wrote them; because value is an out
	/// struct, it counts as assigned only once every field has been read.
	/// </summary>
	public static void Read(ViIStream IS, out ClientSettingForAccountProperty value)
	{
		ViSerializer<Byte>.Read(IS, out value.GraphicsLevel);
		ViSerializer<Single>.Read(IS, out value.MainVolume);
		ViSerializer<Byte>.Read(IS, out value.MainMute);
		ViSerializer<Single>.Read(IS, out value.MusicVolume);
		ViSerializer<Byte>.Read(IS, out value.MusicMute);
		ViSerializer<Single>.Read(IS, out value.SoundVolume);
		ViSerializer<Byte>.Read(IS, out value.SoundMute);
		ViSerializer<Single>.Read(IS, out value.MouseScrollScale);
		ViSerializer<float>.Read(IS, out value.CursorLock);
		ViSerializer<Byte>.Read(IS, out value.ParticleDisplay);
		ViSerializer<Byte>.Read(IS, out value.WaterDisplay);
		ViSerializer<Byte>.Read(IS, out value.HideRoundEntity);
		ViSerializer<float>.Read(IS, out value.CameraShake);
		ViSerializer<Byte>.Read(IS, out value.ConfineGameCursor);
		ViSerializer<Single>.Read(IS, out value.CameraView);
	}
	public static bool Read(ViStringIStream IS, out ClientSettingForAccountProperty value)
	{
		// Default comes first so that each early return hands back a defined value. If parsing
		// fails at CursorLock, for example, the first eight fields keep their parsed values and
		// the six after it stay at their defaults.
		value = default(ClientSettingForAccountProperty);
		if(false == ViSerializer<Byte>.Read(IS, out value.GraphicsLevel))
			return false;
		if(false == ViSerializer<Single>.Read(IS, out value.MainVolume))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.MainMute))
			return false;
		if(false == ViSerializer<Single>.Read(IS, out value.MusicVolume))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.MusicMute))
			return false;
		if(false == ViSerializer<Single>.Read(IS, out value.SoundVolume))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.SoundMute))
			return false;
		if(false == ViSerializer<Single>.Read(IS, out value.MouseScrollScale))
			return false;
		if(false == ViSerializer<float>.Read(IS, out value.CursorLock))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.ParticleDisplay))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.WaterDisplay))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.HideRoundEntity))
			return false;
		if(false == ViSerializer<float>.Read(IS, out value.CameraShake))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.ConfineGameCursor))
			return false;
		if(false == ViSerializer<Single>.Read(IS, out value.CameraView))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	/// <summary>
	/// Keys are head, a dot and the field name, so head "Setting" gives "Setting.MainVolume" and
	/// "Setting.MainMute"; renaming a field changes its key.
	/// </summary>
	public static void Append(ViStringDictionaryStream OS,string head, ClientSettingForAccountProperty value)
	{ 
		ViSerializer<Byte>.Append(OS,head+".GraphicsLevel",value.GraphicsLevel);
		ViSerializer<Single>.Append(OS,head+".MainVolume",value.MainVolume);
		ViSerializer<Byte>.Append(OS,head+".MainMute",value.MainMute);
		ViSerializer<Single>.Append(OS,head+".MusicVolume",value.MusicVolume);
		ViSerializer<Byte>.Append(OS,head+".MusicMute",value.MusicMute);
		ViSerializer<Single>.Append(OS,head+".SoundVolume",value.SoundVolume);
		ViSerializer<Byte>.Append(OS,head+".SoundMute",value.SoundMute);
		ViSerializer<Single>.Append(OS,head+".MouseScrollScale",value.MouseScrollScale);
		ViSerializer<float>.Append(OS,head+".CursorLock",value.CursorLock);
		ViSerializer<Byte>.Append(OS,head+".ParticleDisplay",value.ParticleDisplay);
		ViSerializer<Byte>.Append(OS,head+".WaterDisplay",value.WaterDisplay);
		ViSerializer<Byte>.Append(OS,head+".HideRoundEntity",value.HideRoundEntity);
		ViSerializer<float>.Append(OS,head+".CameraShake",value.CameraShake);
		ViSerializer<Byte>.Append(OS,head+".ConfineGameCursor",value.ConfineGameCursor);
		ViSerializer<Single>.Append(OS,head+".CameraView",value.CameraView);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out ClientSettingForAccountProperty value)
	{
		// A new value is built before reading, so the out parameter has a defined starting state
		// before the fifteen field reads.
		value = new ClientSettingForAccountProperty();
		ViSerializer<Byte>.Read(IS,head,out value.GraphicsLevel);
		ViSerializer<Single>.Read(IS,head,out value.MainVolume);
		ViSerializer<Byte>.Read(IS,head,out value.MainMute);
		ViSerializer<Single>.Read(IS,head,out value.MusicVolume);
		ViSerializer<Byte>.Read(IS,head,out value.MusicMute);
		ViSerializer<Single>.Read(IS,head,out value.SoundVolume);
		ViSerializer<Byte>.Read(IS,head,out value.SoundMute);
		ViSerializer<Single>.Read(IS,head,out value.MouseScrollScale);
		ViSerializer<float>.Read(IS,head,out value.CursorLock);
		ViSerializer<Byte>.Read(IS,head,out value.ParticleDisplay);
		ViSerializer<Byte>.Read(IS,head,out value.WaterDisplay);
		ViSerializer<Byte>.Read(IS,head,out value.HideRoundEntity);
		ViSerializer<float>.Read(IS,head,out value.CameraShake);
		ViSerializer<Byte>.Read(IS,head,out value.ConfineGameCursor);
		ViSerializer<Single>.Read(IS,head,out value.CameraView);
	}
	#endregion
}
