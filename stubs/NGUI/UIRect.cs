// Stands in for NGUI's UIRect: the common base of widgets and panels, holding their alpha.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}
