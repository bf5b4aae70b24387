/*
 * Plain data holder for an animation's layer, wrap mode, blend mode and weights.
 */
using UnityEngine;

public class AnimInfo {
	public AnimationLayerId	layer;
	public WrapMode			wrapMode;
	public AnimationBlendMode blendMod;
	public int upperWeight;
	public int lowerWeight;
}
