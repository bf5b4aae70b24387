/*
 * Avatar data record grouping skeleton, display skeleton, hit and attack sound file paths, a skin
 * icon name and a cross-fade key.
 */
using UnityEngine;

public class AvatarStruct : ViSealedData
{
	public PathFileStruct								Skeleton;
    public PathFileStruct                               ShowSkeleton;
    public string                                       SkinIcon;
    public PathFileStruct                               HitSound;
    public PathFileStruct                               AttackSound;
    public ViForeignKey<AnimCrossFadeStruct>            CrossFade;
}
