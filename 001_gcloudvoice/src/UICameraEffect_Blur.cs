/*
 * Blurs each camera frame at reduced resolution, then blends the result with the original through
 * a mask. Pass 0 downsamples the frame. Each iteration then runs two blur passes with a widening
 * offset, using passes 1 and 2 for StandardGauss or 3 and 4 for SgxGauss. Pass 5 combines the
 * blurred image with the mask and the source into a full-size temporary, which is then copied to
 * the destination.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UICameraEffect_Blur : MonoBehaviour
{
    public enum BlurType
    {
        StandardGauss = 0,
        SgxGauss = 1,
    }
    void Start()
    {

    }

    [Header("模糊材质")]
    public Material blurMaterial = null;
    public BlurType blurType = BlurType.StandardGauss;
    [Range(0, 2)]
    public int downsample = 1;
    [Range(0, 10)]
    public float blurSize = 3.0f;
    [Range(1, 4)]
    public int blurIterations = 2;
    public float blurShiness = 1.0f;

    public Texture2D maskTexture;
    public float maskAdd = 0;

    public void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // off is 1 divided by 2 to the power of downsample, so downsample 1 halves both the
        // resolution and the offset: blurSize 3 becomes 1.5.
        float off = 1.0f / (1.0f * (1 << downsample));
        blurMaterial.SetVector(ShaderUtilities.ID_Params, new Vector4(blurSize * off, -blurSize * off, maskAdd, blurShiness));

        source.filterMode = FilterMode.Bilinear;
        int rtW = source.width >> downsample;
        int rtH = source.height >> downsample;
        RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);

        rt.filterMode = FilterMode.Bilinear;
        Graphics.Blit(source, rt, blurMaterial, 0);
        var passType = blurType == BlurType.StandardGauss ? 0 : 2;
        for (int i = 0; i < blurIterations; ++i)
        {
            float iterationOffset = (i * 1f);
            // Iteration i adds i to the offset, so with blurSize 3 and downsample 1 the second
            // iteration uses 2.5 and -2.5.
            blurMaterial.SetVector(ShaderUtilities.ID_Params, new Vector4(blurSize * off + iterationOffset, -blurSize * off - iterationOffset, maskAdd, blurShiness));

            RenderTexture rt1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt1.filterMode = FilterMode.Bilinear;
            Graphics.Blit(rt, rt1, blurMaterial, 1 + passType);
            // Each temporary is released once its successor holds the output, so only one is left
            // after the loop, and it is released at the end together with dest.
            RenderTexture.ReleaseTemporary(rt);
            rt = rt1;
            rt1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt1.filterMode = FilterMode.Bilinear;
            Graphics.Blit(rt, rt1, blurMaterial, 2 + passType);
            RenderTexture.ReleaseTemporary(rt);
            rt = rt1;
        }

        blurMaterial.SetTexture("_MaskTex", maskTexture);
        blurMaterial.SetTexture("_OriginalTex", source);
        RenderTexture dest = RenderTexture.GetTemporary(source.width, source.height, 0, source.format);
        Graphics.Blit(rt, dest, blurMaterial, 5);
        Graphics.Blit(dest, destination);

        RenderTexture.ReleaseTemporary(rt);
        RenderTexture.ReleaseTemporary(dest);
    }
}
