/*
 * Shows the bleed texture's GameObject while this component is enabled and hides it when the
 * component is disabled.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UICameraEffect_Blood : MonoBehaviour
{
    public UITexture bleedTex;
    void OnEnable()
    {
        bleedTex.gameObject.SetActive(true);
    }

    void OnDisable()
    {
        bleedTex.gameObject.SetActive(false);
    }
}
