// Stands in for NGUI's UIFont: a bitmap font and its material.
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public Material material;
}
