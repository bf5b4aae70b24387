/*
 * Shows the grey texture's GameObject while this component is enabled and hides it when the
 * component is disabled.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UICameraEffect_Grey : MonoBehaviour
{
    public UITexture greyTex;
    void OnEnable()
    {
        greyTex.gameObject.SetActive(true);
    }
    void OnDisable()
    {
        greyTex.gameObject.SetActive(false);
    }
}
