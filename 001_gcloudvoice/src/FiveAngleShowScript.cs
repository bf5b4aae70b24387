/*
 * Draws a five-sided attribute chart as a mesh and places a marker on each corner. Each corner
 * lies on a spoke 72 degrees from the previous one, at a distance scaled by one value per
 * attribute.
 */
using UnityEngine;
using System;

/// <summary>
/// 五边形属性图
/// </summary>
public class FiveAngleShowScript : MonoBehaviour {
    public MeshFilter MeshFilterFiveAngle;
    public Transform[] FiveAnglePos;

    public void Initialize() {
        // Each 0.5 gives a radius of 93 units, half of the 186 maximum.
        float[] multiple = new float[] { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f };
        Mesh mesh = MeshFilterFiveAngle.mesh;
        mesh.vertices = GetPosArray(multiple);
        // Three triangles, 0-1-2, 2-3-4 and 0-2-4, cover the pentagon, so exactly five vertices
        // are expected.
        mesh.triangles = new int[] { 0, 1, 2, 2, 3, 4, 0, 2, 4 };
        GetComponent<MeshRenderer>().material.shader = Shader.Find("Unlit/Transparent Colored");
    }

    //按比例计算五个顶点
    private Vector3[] GetPosArray(float[] multiple) {
        Vector3[] posArray = new Vector3[multiple.Length];
        float angle = 0f;
        for (int i = 0; i < multiple.Length; i++) {
            // For i = 1 with value 0.5 at angle 72: x ≈ 0.5·0.309·186 ≈ 28.7 and y ≈ 0.5·0.951·186
            // ≈ 88.4.
            float x = multiple[i] * (float)Math.Cos(angle * Math.PI / 180d) * 186f;
            float y = multiple[i] * (float)Math.Sin(angle * Math.PI / 180d) * 186f;
            angle = 72f + angle;
            posArray[i].x = x;
            posArray[i].y = y;
            FiveAnglePos[i].localPosition = new Vector3(x, y);
        }
        return posArray;
    }

    /// <summary>
    /// Takes five values in place of the 0.5 defaults and redraws; the corner markers move along
    /// with the mesh.
    /// </summary>
    public void SetPosArray(float[] posArray) {
        Mesh mesh = MeshFilterFiveAngle.mesh;
        mesh.vertices = GetPosArray(posArray);
    }
}
