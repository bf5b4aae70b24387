/*
 * Shows a shadow material on each skinned mesh renderer of an avatar, with the alpha ramp running
 * opposite to the other effects. OnShow sends _max before _min and OnDeactive sends _min before
 * _max. Create fills the per-renderer material arrays through AvatarEffectManager and sets the
 * weight. After OnDeactive, VisualTimer calls OnEnd once the ramp time passes, and OnHide gives
 * control to AvatarEffectManager.ShowEffectForWeight.
 */
using UnityEngine;
using System.Collections.Generic;

public class Avatar_Shadow : AvatarEffectInterface<Avatar>
{
    private Dictionary<SkinnedMeshRenderer, Material[]> _materials;

    private float _max = 1.0f;
    private float _min = 0.3f;
	private float _speed = 5f;
	
	
	public override AvatarEffectType GetEffectType()
    {
        return AvatarEffectType.Shadow;
    }
    
    public override void Create(Avatar entity)
    {
        _avata = entity;
        if (null == entity.Visual)
            return;

        // The dictionary is built only past the Visual check, so later calls expect a successful
        // Create.
        _materials = new Dictionary<SkinnedMeshRenderer, Material[]>();
		AvatarEffectManager.CreateEffectMaterial(entity, Prefabs.Instence.ShadowMaterial, ref _materials);
        weight = AvatarEffectManager.GetWeight(AvatarEffectType.Stealth);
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
			// Replaces the renderer's whole material array with the effect's array for that
			// renderer.
			item.Key.materials = item.Value;
			foreach(var value in item.Value)
			{
                value.SetVector("_Alpha", new Vector4(_max, _min, _speed, 0));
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
                value.SetVector("_Alpha", new Vector4(_min, _max, _speed, 0));
                value.SetFloat("_StartTime", Time.timeSinceLevelLoad);
        	}
		}
		
		// The timer length comes from the same three fields as the ramp: |1.0 - 0.3| / 5 * 1000 is
		// about 140 ms, truncated to an int.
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
