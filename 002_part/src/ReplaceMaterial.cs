/*
 * SaveMaterial records the shared materials of every child renderer. On Awake, each recorded
 * material gets the shader found under its current shader's name, and then the component disables
 * itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReplaceMaterial : MonoBehaviour
{
    public List<Material> Materials = new List<Material>();
       
    void Awake()
    {
        LoadMaterial();
    }

    public void SaveMaterial()
    {
        // Clearing first makes repeated saves replace the list rather than append to it; a
        // renderer with several slots adds one entry per slot.
        Materials.Clear();
        Renderer[] childRenderList = this.gameObject.GetComponentsInChildren<Renderer>();

        foreach (Renderer child in childRenderList)
        {
            int materialCount = child.sharedMaterials.Length;
            for (int i = 0; i < materialCount; i++)
            {
                Material material = child.sharedMaterials[i];
                Materials.Add(material);
            }
        }
    }

    void LoadMaterial()
    {
        for (int i = 0; i < Materials.Count; i++)
        {
            Material material = Materials[i];

            // If no shader of that name is found, the material keeps the shader it already has.
            Shader shader = Shader.Find(material.shader.name);

            if (shader != null)
            {
                material.shader = Shader.Find(material.shader.name);
            }
        }

        enabled = false;
    }

}
