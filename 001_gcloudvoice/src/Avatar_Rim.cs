/*
 * Shows a rim material on each skinned mesh renderer of an avatar and fades a shader alpha between
 * _min and _max. Create fills the per-renderer material arrays through AvatarEffectManager and
 * reads this effect's weight. OnShow swaps the arrays in and starts the rising ramp. OnDeactive
 * starts the falling ramp and has VisualTimer call OnHide when it finishes, so
 * AvatarEffectManager.ShowEffectForWeight can pick what the avatar shows next.
 */
using UnityEngine;
using System.Collections.Generic;

public class Avatar_Rim : AvatarEffectInterface<Avatar>
{
    private Dictionary<SkinnedMeshRenderer, Material[]> _materials;

    private float _max = 1.0f;
    private float _min = 0.4f;
	private float _speed = 5f;
	
	
	public override AvatarEffectType GetEffectType()
    {
        return AvatarEffectType.Rim;
    }
    
    public override void Create(Avatar entity)
    {
        _avata = entity;
        if (null == entity.Visual)
            return;

        // This dictionary exists only if Visual was non-null. OnShow, OnDeactive and Destroy use
        // it without a check.
        _materials = new Dictionary<SkinnedMeshRenderer, Material[]>();
        AvatarEffectManager.CreateEffectMaterial(entity, Prefabs.Instence.RimMaterial, ref _materials);
        weight = AvatarEffectManager.GetWeight(AvatarEffectType.Rim);
        isCreate = true;
    }


    public override void OnActive()
    {
		active = true;
    }
	
	

    public override void OnShow()
    {
		foreach(var item in _materials)
		{
			item.Key.materials = item.Value;
			foreach(var value in item.Value)
			{
                // _StartTime is stamped with the same clock each time _Alpha changes, so each ramp
                // is timed from this call.
                value.SetVector("_Alpha", new Vector4(_min, _max, _speed, 0));
                value.SetFloat("_StartTime", Time.timeSinceLevelLoad);
        	}
		}
    }
	

    public override void OnDeactive()
    {
        active = false;
		foreach(var item in _materials)
		{
			foreach(var value in item.Value)
			{
                value.SetVector("_Alpha", new Vector4(_max, _min, _speed, 0));
                value.SetFloat("_StartTime", Time.timeSinceLevelLoad);
        	}
		}
		
		// With _min 0.4 the wait is |1.0 - 0.4| / 5 * 1000, about 120 ms, which matches the length
		// of the falling ramp.
		VisualTimer.Instance.SetTime(_timeNode, (int)(System.Math.Abs(_max-_min) / _speed * 1000), OnEnd);
    }

	
	private void OnEnd(ViTimeNodeInterface node)
	{
		OnHide();
	}

    public override void OnHide()
    {
        AvatarEffectManager.ShowEffectForWeight(_avata);
    }

    public override void Destroy()
    {
        _materials.Clear();
    }
}
