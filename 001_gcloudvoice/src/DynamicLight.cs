/*
 * Moves a point light with a target each frame and tints it from a light-map texture. The texture
 * is mapped onto a world area: InitDynamicLight works out world units per texel and the area's
 * corner, then creates the light. Update places the light above the target and converts that
 * position to texel coordinates with WorldToTex. It then sets the light colour to the average of
 * the 3x3 texels around that point. Update does nothing until both the light and the map exist, so
 * Init alone leaves the light unlit by the map.
 */
using UnityEngine;

class DynamicLight : ILiight
{
    ViProvider<ViInt3> _target;
    /// <summary>
    /// Offset from the target's position, placing the light 7.5 units above it.
    /// </summary>
    Vector3 _localPos = new Vector3(0,7.5f,0);

    Texture2D _dynamicLightMap;
    Light _light;
    private float _WidthScaleR;
    private float _HeightScaleR;
    private Vector3 _mapOffset;
    
    public DynamicLight(ViProvider<ViInt3> target) 
    {
        SetTarget(target);
    }

    public void SetTarget(ViProvider<ViInt3> target)
    {
        _target = target;
    }

    public void InitDynamicLight(Texture2D dynamicLightMap,SpaceConfigStruct config)
    {
        _dynamicLightMap = dynamicLightMap;
        // World units per texel. For example, an area 512 wide on a 256-pixel-wide map gives 2.
        _WidthScaleR = (float)config.Area.WidthX/(float)dynamicLightMap.width;
        _HeightScaleR = (float)config.Area.WidthY/(float)dynamicLightMap.height;
        // The area's minimum corner, subtracted before scaling so that texel 0 sits at MinX/MinY.
        // World Y of the area maps to Z.
        _mapOffset = new Vector3(config.Area.MinX,0,config.Area.MinY);
        CreatLight();
    }

    public void Init()
    {
        CreatLight();
    }

    public void CreatLight()
    {
        GameObject go = new GameObject("light");
        _light = go.AddComponent<Light>();
        _light.range = 20;
        _light.intensity = 5;
        _light.bounceIntensity = 0;
        // Only layers 0, 9 and 10 receive this light.
        _light.cullingMask = ( 1 << 0 ) | ( 1 << 9 ) | ( 1 << 10 );
        _light.renderMode = LightRenderMode.ForceVertex;

        GameObject sceneGo = GameObject.Find("Scene");
        if (sceneGo != null)
            go.transform.parent = sceneGo.transform;
    }
    public void Update(float deltaTime)
    {
        if (_light == null || _dynamicLightMap == null)
            return;

        // Target values go through MathConvert into Unity space before the height offset is added.
        _light.transform.position = MathConvert.Convert(_target.Value) + _localPos;

        Vector3 tex = WorldToTex(_light.transform.position);
        Color val = Color.black;
        // Sums a 3x3 block centred on the texel, with columns x-1..x+1 and rows z-1..z+1. Dividing
        // by 9 then gives the mean colour.
        for (int i = 0; i < 3; i++)
        {
            val += _dynamicLightMap.GetPixel((int)(tex.x+i-1), (int)(tex.z-1));
            val += _dynamicLightMap.GetPixel((int)(tex.x+i-1), (int)tex.z);
            val += _dynamicLightMap.GetPixel((int)(tex.x+i-1), (int)(tex.z+1));
        }
        val /= 9;

        // The colour is written only when it changes.
        if (_light.color != val)
            _light.color = val;
    }

    /// <summary>
    /// With MinX 100 and 2 units per texel, world x 164 gives (164-100)/2 = 32. Only x and z are
    /// filled in.
    /// </summary>
    private Vector3 WorldToTex(Vector3 postion)
    {
        Vector3 tex = new Vector2();
        postion -= _mapOffset;
        tex.x = postion.x/_WidthScaleR;
        tex.z = postion.z/_HeightScaleR;
        return tex;
    }

    /// <summary>
    /// Clearing the map makes any later Update return early, before it reaches the now-null target.
    /// DestroyImmediate removes the Light component.
    /// </summary>
    public void Destory()
    {
        _target = null;
        _dynamicLightMap = null;
        GameObject.DestroyImmediate(_light);
    }
}
