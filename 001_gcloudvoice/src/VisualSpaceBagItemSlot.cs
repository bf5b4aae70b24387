/*
 * Holds a bag slot's icon sprite, packed position and item id.
 */
using UnityEngine;

public class VisualSpaceBagItemSlot : MonoBehaviour
{
	public UISprite ItemSprite;
	
    public int BagID;
    public int ItemID;
}
