/// <summary>
/// Adds or removes one transform as the mixing transform of each animation state named in
/// AnimationData.MoveMixAnims. While it is active, those clips animate only that part of the
/// hierarchy.
/// </summary>
public class MoveAnimReplacer
{
	private UnityEngine.Transform _mixTran;

	private bool _active;

	public void SetMixNode(UnityEngine.Animation animation, UnityEngine.Transform node)
	{
		_mixTran = node;

		// If the replacer is inactive, the node is only stored here and is applied when SetActive
		// turns it on.
		if (_active)
		{
			UpdateMix(animation);
		}
	}	
	
	public void SetActive(UnityEngine.Animation animation, bool active)
	{
		if (_active != active)
		{
			_active = active;

			UpdateMix(animation);
		}
	}

	public void UpdateMix(UnityEngine.Animation animation)
	{
		if (animation == null || _mixTran == null)
		{
			return;
		}

		if (_active)
		{
			for (int i = 0; i < AnimationData.MoveMixAnims.Count; i++)
			{
				string name = AnimationData.MoveMixAnims[i];
				var currState = animation[name];
				// A name with no matching state in this Animation gives null and is skipped.
				if(currState)
				{
					currState.AddMixingTransform(this._mixTran);
				}
			}
		}
		else
		{
			for (int i = 0; i < AnimationData.MoveMixAnims.Count; i++)
			{
				string name = AnimationData.MoveMixAnims[i];
				var currState = animation[name];
				if(currState)
				{
					currState.RemoveMixingTransform(this._mixTran);
				}
			}
		}
	}
}
