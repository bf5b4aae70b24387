/*
 * Each camera frame is copied through the assigned material, which gets the screen position,
 * intensity and radius packed into one vector: x and y hold the position, z the intensity and w
 * the radius.
 */
using UnityEngine;


[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class CameraEffect_Blow : MonoBehaviour
{
	[Header("材质")]
	public Material _Material;
	[Range(-0.5f, .8f)]
	public float intensity;
	[Range(0f, 1f)]
	public float radius;
	public Vector2 screenPos = new Vector2(.5f, .5f);

	public void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		_Material.SetVector(ShaderUtilities.ID_Intensity, new Vector4(screenPos.x, screenPos.y, intensity, radius));
		Graphics.Blit(source, destination, _Material);
	}
}
