/*
 * Applies a radial blur to each camera frame through the assigned material. The sample count comes
 * from a preset or from a custom value, and the shader pass depends on whether the vignette is on.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class CameraEffect_RadialBlur : MonoBehaviour
{
	public Material _Material;

	[Range(0.0f, 1.0f)]
	[Tooltip("模糊强度")]
	public float Strength = 0.1f;
	[Range(2, 32)]
	[Tooltip("越高质量越好，但是速度越慢")]
	public int Samples = 10;
	public Vector2 Center = new Vector2(0.5f, 0.5f);
	public QualityPreset Quality = QualityPreset.Medium;
	// 界限渐变控制
	[Range(-100, 100)]
	public float Sharpness = 40.0f;
	// 界限暗度控制
	[Range(0.0f, 100)]
	public float Darkness = 35;
	public bool EnableVignette = true;

	public void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		// A strength of zero or less skips the material and copies the frame unchanged.
		if (Strength <= 0)
		{
			Graphics.Blit(source, destination);
			return;
		}

		// Each preset's enum value is its sample count, so Medium gives 8. Only Custom reads
		// Samples.
		int samples = Quality == QualityPreset.Custom ? Samples : (int)Quality;

		_Material.SetVector(ShaderUtilities.ID_Center, Center);
		// Sharpness is scaled by 0.01 and Darkness by 0.02, so the defaults of 40 and 35 reach the
		// shader as 0.4 and 0.7.
		_Material.SetVector(ShaderUtilities.ID_Params, new Vector4(
			Strength, samples, Sharpness * 0.01f, Darkness * 0.02f
		));
		// Pass 1 is used when the vignette is enabled, otherwise pass 0.
		Graphics.Blit(source, destination, _Material, EnableVignette ? 1 : 0);
	}

	public enum QualityPreset
	{
		Low = 4,
		Medium = 8,
		High = 12,
		Custom = 13
	}
}
