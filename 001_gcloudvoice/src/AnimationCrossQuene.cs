/*
 * Plays clips on a GameObject's legacy Animation component. Start plays one clip and then queues a
 * cross-fade into a second. End plays a single clip. Both do nothing unless the object, its
 * Animation component and every clip they name exist.
 */
using UnityEngine;

public class AnimationCrossQuene
{
    public static void Start(GameObject obj, string startName, string endName)
    {
        if (obj == null)
            return;
        Animation aniamtion = obj.GetComponent<Animation>();

        if (aniamtion != null && HasAnimClip(aniamtion, startName) && HasAnimClip(aniamtion, endName))
        {
            aniamtion.Play(startName);
            // CrossFadeQueued waits until startName finishes and then blends into endName, so an
            // "Enter" clip can flow into "Idle".
            aniamtion.CrossFadeQueued(endName);
        }
    }

    //丢入一个结束动画
    public static void End(GameObject obj, string endName)
    {
        if (obj == null)
            return;
        Animation aniamtion = obj.GetComponent<Animation>();

        if (aniamtion != null && HasAnimClip(aniamtion, endName))
        {
            aniamtion.Play(endName);
        }
    }

    //查询
    public static bool HasAnim(GameObject obj)
    {
        if (obj == null)
            return false;
        Animation aniamtion = obj.GetComponent<Animation>();

        if (aniamtion != null)
        {
            
            // Only the component is checked, not any clip, so End still looks up "Die" itself.
            return true;
        }
        return false;
    }

    private static bool HasAnimClip(Animation anim, string name)
    {
        return anim.GetClip(name) == null ? false : true;
    }
}
