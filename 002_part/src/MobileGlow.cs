/*
 * Image effect that adds a glow. A helper camera renders only the Entity layer with a replacement
 * shader into a quarter-resolution texture. That texture is blurred back and forth between two
 * buffers and passed to the final blit as _Bloom. OnRenderImage creates the buffers and the helper
 * camera on demand, and OnDisable destroys all three. If image effects, render textures or the
 * glow shader are unsupported, the component disables itself and copies the frame unchanged.
 */
#pragma warning disable
using UnityEngine;

[ExecuteInEditMode]
public class MobileGlow : MonoBehaviour {
	
	public float blurWidth = 5;
	public int iteration= 1;
	
	public Material GlowMaterial;
	/// <summary>
	/// Only a positive result is cached, so a failed check runs again on the next call.
	/// </summary>
	private bool supported = false;
  
    public RenderTexture tempRtA;
    public RenderTexture tempRtB;
	
	private Camera _camera;
	/// <summary>
	/// Helper camera created in OnRenderImage with settings copied from _camera.
	/// </summary>
	private Camera _camer;
	
	// Use this for initialization
	void Start () {
		_camera = GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	bool Supported ()
	{
		if (supported)
			return true;
		if ( GlowMaterial == null)
			GlowMaterial = new Material (Shader.Find("Hidden/MobileGlow"));
		
		supported = SystemInfo.supportsImageEffects
			&& SystemInfo.supportsRenderTextures
			&& GlowMaterial.shader.isSupported;
		
		return supported;	
	}
	
	void CreateBuffers()
	{
        if (!tempRtA)
        {
            // Quarter size, so a 1920x1080 screen gives 480x270; existing buffers are kept even if
            // the screen size changes later.
            tempRtA = new RenderTexture(Screen.width/4, Screen.height/4, 24);
            tempRtA.hideFlags = HideFlags.DontSave;
        }
        if (!tempRtB)
        {
            tempRtB = new RenderTexture(Screen.width / 4, Screen.height / 4, 24);
            tempRtB.hideFlags = HideFlags.DontSave;
        }
	}
	
	void OnDisable ()
	{
		if (_camer) {
			_camer.targetTexture = null;
			DestroyImmediate(_camer.gameObject);
			_camer = null;
		}
		if (tempRtA) {
			DestroyImmediate (tempRtA);
			tempRtA = null;
		}
		if (tempRtB) {
			DestroyImmediate (tempRtB);
			tempRtB = null;
		}
	}

	bool EarlyOutIfNotSupported (RenderTexture source, RenderTexture destination )
	{
		if (!Supported()) {
			enabled = false;	
			Graphics.Blit (source, destination);
			return true;
		}
		return false;
	}
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		CreateBuffers();
		
		if (EarlyOutIfNotSupported (source, destination))
			return;

        if (_camer == null)
		{
			GameObject tempCameraObj = new GameObject("Mirror FPS Camera ", typeof(Camera)); 
			_camer = tempCameraObj.GetComponent<Camera>();
			_camer.CopyFrom(_camera);
			_camer.clearFlags = CameraClearFlags.SolidColor;
			_camer.backgroundColor = Color.black;
			_camer.depthTextureMode = DepthTextureMode.Depth;
			// Only objects on the Entity layer are drawn into the glow buffer.
			_camer.cullingMask = 1 << LayerMask.NameToLayer("Entity");
		}
		// The helper camera follows the main camera's pose on every frame.
		_camer.gameObject.transform.position = _camera.gameObject.transform.position;
		_camer.gameObject.transform.rotation = _camera.gameObject.transform.rotation;
		
        _camer.targetTexture = tempRtA;
		_camer.RenderWithShader(Shader.Find("Hidden/MobileRenderGlow"),"RenderType");
	  
		// Blur offsets scale with blurWidth, so the default of 5 gives 0.005 and 0.01.
		GlowMaterial.SetFloat("_offset1",0.001f*blurWidth);
		GlowMaterial.SetFloat("_offset2",0.002f*blurWidth);
		
		// Each iteration blurs A into B and back again, so the result always ends in tempRtA; with
		// iteration 0 the unblurred render is used.
		for( int i = 0; i < iteration; i++ )
		{
            Graphics.Blit(tempRtA, tempRtB, GlowMaterial, 1);
            Graphics.Blit(tempRtB, tempRtA, GlowMaterial, 1);
		}
		
        GlowMaterial.SetTexture("_Bloom",tempRtA);
	 
		Graphics.Blit(source, destination, GlowMaterial, 0);
        return;
	}
}
