/*
 * Plays the attack button's tween effect on recycled sprite copies. Play reuses a disabled copy
 * from the queue, or creates a new child from TweenTemplate when none is waiting.
 * OnAttackTweenFinish disables a copy and queues it again; copies that are never queued back
 * cannot be reused.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttackBtnEffect : MonoBehaviour
{
    public GameObject TweenTemplate;
    private Queue<UISprite> _queueTween = new Queue<UISprite>();

	public void Play()
    {
        UITweener[] allTweens = null;
        if (_queueTween.Count == 0)
        {
            GameObject go = UnityAssisstant.InstantiateAsChild(TweenTemplate, transform);
            allTweens = go.GetComponents<UITweener>();
        }
        else
        {
            UISprite sp = _queueTween.Dequeue();
            sp.enabled = true;
            allTweens = sp.GetComponents<UITweener>();
        }

        if (allTweens == null)
            return;

        UIHelp.PlayTweens(allTweens);
	}

    public void OnAttackTweenFinish(UISprite sp, UITweener tween1, UITweener tween2)
    {
        sp.enabled = false;
        _queueTween.Enqueue(sp);
    }
}
