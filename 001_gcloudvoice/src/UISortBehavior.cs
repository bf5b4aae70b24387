/*
 * Keeps a 3D effect layered with the UI by copying the render queue of a widget's draw call onto
 * every material of its child renderers, including inactive ones. Sorting runs on OnEnable or on
 * an explicit UpdateSortUI call. SetFrontPanelAndWidget only stores the settings and caches the
 * renderers.
 */
using UnityEngine;

public class UISortBehavior : MonoBehaviour
{
    public UIPanel FrontPanel;
    public UIWidget WidgetInFrontOfMe;
    public bool AddQueue = false;

    private Renderer[] _renderer;

    private void OnEnable()
    {
        UpdateSortUI();
    }

    private void OnDisable()
    {

    }    

    public void SetFrontPanelAndWidget(UIPanel panel, UIWidget widgetInFrontOfMe, bool addQueue = false)
    {
        AddQueue = addQueue;
        FrontPanel = panel;
        WidgetInFrontOfMe = widgetInFrontOfMe;
        _renderer = GetComponentsInChildren<Renderer>(true);
    }

    public void UpdateSortUI()
    {
        // With no widget or no draw call yet, there is nothing to match, so the materials keep
        // their queue.
        if (WidgetInFrontOfMe == null || WidgetInFrontOfMe.drawCall == null)
            return;

        int renderQueue = WidgetInFrontOfMe.drawCall.renderQueue;
        // With AddQueue, a draw call queue of 3000 becomes 3001, so the effect draws just after
        // the widget.
        if (AddQueue)
            renderQueue++;

        if (_renderer == null)
            _renderer = GetComponentsInChildren<Renderer>(true);

        for (int i = 0; i < _renderer.Length; i++)
        {
            for (int j = 0; j < _renderer[i].materials.Length; j++)
            {
                if (_renderer[i].materials[j].renderQueue != renderQueue)
                    _renderer[i].materials[j].renderQueue = renderQueue;
            }
        }
    }

    private void OnDestroy()
    {

    }
    
}
