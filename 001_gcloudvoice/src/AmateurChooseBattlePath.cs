/*
 * Finishes once the player comes within radius 5 of either of two fixed ground points. Initialize
 * sets the points, and Update tests them each frame. Before finishing, CompleteHandler activates
 * NPC spawning and robot AI on the PVP tutorial space controller.
 */
using UnityEngine;
using ViUtils;

public class AmateurChooseBattlePath : AmateurBaseScript
{
    Vector3[] _posCenter;
    float _radius;

    public override bool IsTimeOutSkip()
    {
        return false;
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        _radius = 5f;    //这里有玄机，可能跟模型有关系，模型太大了，点击判定也会变大
        _posCenter = new Vector3[2];
        _posCenter[0] = new Vector3(-17f, 0, -31.5f);
        _posCenter[1] = new Vector3(-31.5f, 0, -17f);
    }

    void Update()
    {
        // The array is null until Initialize runs, so earlier frames skip the test.
        if (_posCenter == null)
            return;
        foreach(var pos in _posCenter)
        {
            var distance = Vector3.Distance(PlayerPos, pos);
            if (distance < _radius)
            {
                CompleteHandler();
                // Stops after the first match, so CompleteHandler runs once in that frame.
                break;
            }
        }
    }

    public override void CompleteHandler()
    {
        // The space controller must be an AmateurPVPTutorialSpaceControllor; for any other type,
        // the as-cast yields null.
        var amateurCtrl = VisualAmateurSpaceControllor as AmateurPVPTutorialSpaceControllor;
        amateurCtrl.ActiveNpcBirthController();
        amateurCtrl.EnableRobotAI();
        base.CompleteHandler();
    }
}
