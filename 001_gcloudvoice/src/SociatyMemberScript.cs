/*
 * Fills one row's labels and icon from a UISociatyMemberStruct and keeps its Id in ID. The numeric
 * Icon value becomes the sprite name.
 */
using UnityEngine;

public class SociatyMemberScript : MonoBehaviour
{
	public ulong ID;
	public UILabel IdxLabel;
	public UISprite Icon;
	public UILabel Name;
	public UILabel Level;
	public UILabel SociatyPost;
	
	public void InitMember(ref  UISociatyMemberStruct data)
	{
		ID = data.Id;
		IdxLabel.text = data.Idx.ToString();
		Icon.spriteName = data.Icon.ToString();
		Name.text = data.Name;
		Level.text = data.Level.ToString();
		SociatyPost.text = data.SociatyPost;
	}
	
	/// <summary>
	/// Inviter rows leave IdxLabel untouched and show Rank in the post label.
	/// </summary>
	public void InitInviter(ref  UISociatyMemberStruct data)
	{
		ID = data.Id;
		Icon.spriteName = data.Icon.ToString();
		Name.text = data.Name;
		SociatyPost.text = data.Rank;
		Level.text = data.Level.ToString();
	}
}
