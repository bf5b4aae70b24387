/*
 * Dispatches debug actions chosen by the first argument: 1 draws the shelter grid, 2 creates the
 * AI system, 3 deactivates the Static root, 4 sets the global shader LOD, 5 clones the player
 * avatar, 6 toggles two camera effects, 7 and 8 add or remove an avatar effect, and 9 starts a
 * camera shake. Cases 4, 5, 7 and 8 read a second argument, case 9 reads three, and any other
 * value does nothing. Each helper finds its target through a singleton or a scene search at call
 * time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using UnityEngine.Rendering;
using System.Text;
public class HideSceneCommandHandle : CommandHandle
{
    public HideSceneCommandHandle() { }
    public void Exec(string[] paramList)
    {
        int type = Convert.ToInt32(paramList[0]);
        switch (type)
        {
            case 1:
                ShowShelter();
                break;
            case 2:
                AISystem.Instance.Create();
                break;
            case 3:
                HideScene();
                break;
            case 4:
                ChangeShaderMaxLOD(Convert.ToInt32(paramList[1]));
                break;
            case 5:
                Clone(Convert.ToInt32(paramList[1]));
                break;
            case 6:
                CameraEffect();
                break;
            case 7:
                addAvatarEffect(Convert.ToInt32(paramList[1]));
                break;
            case 8:
                RemoveAvatarEffect(Convert.ToInt32(paramList[1]));
                break;
            case 9:
                // Each value is divided by 1000, so 500 becomes 0.5 for the Shaker.Start
                // arguments.
                CameraController.Instance.Shaker.Start(Convert.ToInt32(paramList[1])/1000f, Convert.ToInt32(paramList[2])/1000f, Convert.ToInt32(paramList[3])/1000f);
                break;
        }
    }
    public void addAvatarEffect(int type)
    {
        VisualSpaceEntity visualEntity = (VisualSpaceEntity)PlayerController.Instance.EntityControllor.VisualEntity;
        // The integer argument is cast to AvatarEffectType; RemoveAvatarEffect uses the same
        // mapping through DecEffect.
        AvatarEffectManager.AddEffect(visualEntity.Avatar, (AvatarEffectType)type);
    }
    public void RemoveAvatarEffect(int type)
    {
        VisualSpaceEntity visualEntity = (VisualSpaceEntity)PlayerController.Instance.EntityControllor.VisualEntity;
        AvatarEffectManager.DecEffect(visualEntity.Avatar, (AvatarEffectType)type);
    }

    public void CameraEffect()
    {
        // Toggles MobileBloom and FOWEffect on the controller camera independently, so each call
        // flips both from whatever state they are in.
        GameObject cameraObj = CameraController.Instance.Camera.gameObject;
        {
            var effect = cameraObj.GetComponent<MobileBloom>();
            effect.enabled = !effect.enabled;
        }
        {
            var effect = cameraObj.GetComponent<FOWEffect>();
            effect.enabled = !effect.enabled;
        }
    }
    /// <summary>
    /// Creates count copies of the player avatar root, offset along x from the original's position
    /// by 0.5 per index; count 3 gives offsets 0, 0.5 and 1.0.
    /// </summary>
    public void Clone(int count)
    {
        for (int i = 0; i < count; i++)
        {
            VisualSpaceEntity visualEntity = (VisualSpaceEntity)PlayerController.Instance.EntityControllor.VisualEntity;
            GameObject obj = GameObject.Instantiate(visualEntity.Avatar.Root);
            Vector3 tmpPos = obj.transform.position;
            tmpPos.x += i * 0.5f;
            obj.transform.position = tmpPos;
        }
    }
    public void ChangeShaderMaxLOD(int maxlod)
    {
        // Unity's global maximum shader LOD; shader subshaders with a LOD above this value are not
        // used.
        Shader.globalMaximumLOD = maxlod;
    }
    /// <summary>
    /// Deactivates the Static root when it is found; a missing root is ignored.
    /// </summary>
    public void HideScene(bool hide = false)
    {
        GameObject static_root = GameObject.Find("Static");
        if (static_root != null)
        {
            static_root.SetActive(false);
        }
    }
    /// <summary>
    /// Creates an entity through EntityManage with the given id, position and faction, passing 0
    /// and true for the remaining arguments.
    /// </summary>
    public void CreateEntity(int entityid, ViInt3 position, int faction)
    {
        EntityControllor entity = EntityManage.Instance.CreateEntity(0, position, 0, entityid, faction, true);
    }
    /// <summary>
    /// Draws the current space's shelter data: one object per grid cell with a height above 1, plus
    /// one red transparent cylinder per dynamic shelter group.
    /// </summary>
    public void ShowShelter()
    {
        VisualSpaceControllor spaceControllor = SpaceControllor.CurrentSpace as VisualSpaceControllor;
        Shelter shelter = spaceControllor.Shelter;

        Material mat1 = new Material(Shader.Find("SGTY/Mobile/Diffuse"));
        mat1.SetColor("_Color", new Color(0f, 0f, 0f, 1f));


        Material green = new Material(Shader.Find("SGTY/Mobile/Diffuse"));
        green.SetColor("_Color", new Color(0f, 1f, 0f, 1f));

        Material trans_red = new Material(Shader.Find("Legacy Shaders/Transparent/Diffuse"));
        trans_red.SetColor("_Color", new Color(1f, 0f, 0f, 0.5f));


        GameObject root = new GameObject("root");
        Transform trans = root.transform;

        for (int v = 0; v < shelter.Height; v++)
        {
            for (int u = 0; u < shelter.Width; u++)
            {
                int height = shelter.Heights[u, v].mHeight;

                GameObject obj;
                // Heights above 200 get a black cube and heights 2 to 200 a green sphere, so a
                // height of 150 gives a sphere.
                if (height > 200)
                {
                    obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    Renderer render = obj.GetComponent<Renderer>();
                    render.material = mat1;
                }
                else if (height > 1)
                {
                    obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                    Renderer render = obj.GetComponent<Renderer>();
                    render.material = green;
                }
                else continue;

                obj.name = "Box_" + u + "_" + v;
                // Grid coordinates are scaled by 1000 before TexToWorld, so cell u=3, v=2 maps
                // from texture position 3000,0,2000.
                ViInt3 texPos = new ViInt3(u * 1000, 0, v * 1000);
                obj.transform.position = MathConvert.Convert(shelter.TexToWorld(texPos));
                obj.transform.parent = trans;


            }
        }
        GameObject group_root = new GameObject("Shelter");
        Dictionary<int, ShelterGroup>.KeyCollection keyCol = shelter.DynamicShelterGroup.Keys;
        // Groups with no positions are skipped; otherwise only the first position places the
        // cylinder, which is named after the group key.
        foreach (int c_key in keyCol)
        {
            List<ViInt3> listPos = shelter.DynamicShelterGroup[c_key].VectorList;
            if (listPos.Count == 0)
            {
                continue;
            }
            ViInt3 texPos = listPos[0];

            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
            obj.transform.position = MathConvert.Convert(shelter.TexToWorld(texPos));
            obj.transform.parent = group_root.transform;
            obj.transform.eulerAngles = new Vector3(0f, 45f, 0f);
            obj.name = c_key.ToString();

            Renderer render = obj.GetComponent<Renderer>();
            render.material = trans_red;
        }
    }
}
