/*
 * Watches the player's distance to this object each frame and raises OnEnterTrigger or
 * OnExitTrigger only when Radius is crossed. It also lays a row of arrow sprites from here toward
 * the player. Start must run first to build arrowRoot; arrows are created under it, kept in
 * arrowList and reused.
 */
using UnityEngine;
using System.Collections.Generic;

public class AmateurFuncAreaTrigger : MonoBehaviour
{

    public const float UNIT_ARROW_DISTANCE = 2;

    public Vector3 PlayerPos { get { return MathConvert.Convert(PlayerController.Instance.VisualPosition); } }
    public Sprite ArrowSprite;
    public float Radius;
    public bool bInArea;//判断人物是否处于区域中
    public bool bTriggerOnce = true;//区域触发只进行一次
    List<GameObject> arrowList = new List<GameObject>();
    public event System.Action OnExitTrigger;
    public event System.Action OnEnterTrigger;
    static Material _arrowMaterial;
    void Start()
    {

        bInArea = false;
        if (_arrowMaterial == null)
        {
            // Static, so the first instance builds the material and every later one shares it.
            _arrowMaterial = new Material(Shader.Find("Unlit/ZTestAlways"));

        }
        transform.rotation = Quaternion.Euler(90, 0, 0);
        arrowRoot = new GameObject("arrowRoot");
        arrowRoot.transform.SetParent(transform);
        arrowRoot.transform.localPosition = Vector3.zero;
    }

    GameObject arrowRoot;
    void Update()
    {

        float dis = Vector3.Distance(PlayerPos, transform.position);
        if (dis < Radius)
        {
            //如果是从不在区域变到在区域
            if (!bInArea)
            {
                bInArea = true;
                if (OnEnterTrigger != null)
                    OnEnterTrigger();
            }

        }

        else
        {
            //如果是从在区域变到不在区域
            if (bInArea)
            {
                bInArea = false;
                if (OnExitTrigger != null)
                    OnExitTrigger();
                // With bTriggerOnce, the first exit disables the component, which stops both the
                // events and the arrow updates; entering alone does not disable it.
                if (bTriggerOnce)
                    enabled = false;
            }
        }

        transform.Rotate(Vector3.forward);
        UpdateArrow(dis);

    }

    void UpdateArrow(float distance)
    {
        if (ArrowSprite == null)
            return;
        arrowRoot.transform.LookAt(PlayerPos);

        // At 2 units or less nothing changes, so the arrows keep the state the previous frame
        // left.
        if (distance > UNIT_ARROW_DISTANCE)
        {
            // At distance 7, 7 / 2 truncates to 3, and minus 1 gives 2 arrows, placed 2 and 4
            // units out toward the player. A negative createCount adds nothing.
            int arrowCount = (int)(distance / UNIT_ARROW_DISTANCE) - 1;
            int createCount = arrowCount - arrowList.Count;
            CreateTriggerArrow(createCount);
            Vector3 dir = (PlayerPos - transform.position).normalized;
            for (int i = 0; i < arrowCount; i++)
            {
                arrowList[i].transform.position = transform.position + dir * UNIT_ARROW_DISTANCE * (1 + i);
                arrowList[i].SetActive(true);
            }
            // Surplus arrows from a longer distance are hidden, not destroyed.
            for (int i = arrowCount; i < arrowList.Count; i++)
            {
                arrowList[i].SetActive(false);

            }
        }
    }

    void CreateTriggerArrow(int count)
    {

        SpriteRenderer spriteRender;
        for (int i = 0; i < count; i++)
        {
            GameObject arrow = NGUITools.AddChild(arrowRoot);
            // Lays the sprite flat like the trigger, which Start tilts 90 degrees about x.
            arrow.transform.Rotate(Vector3.right * 90);
            arrowList.Add(arrow);
            spriteRender = arrow.AddComponent<SpriteRenderer>();
            spriteRender.sprite = ArrowSprite;
            spriteRender.material = _arrowMaterial;
        }
    }
}
