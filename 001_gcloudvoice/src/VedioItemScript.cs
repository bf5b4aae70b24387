/*
 * Holds one video list entry's index and its name label.
 */
using UnityEngine;

public class VedioItemScript : MonoBehaviour
{
    public int Idx;
    public UILabel VedioName;
}
