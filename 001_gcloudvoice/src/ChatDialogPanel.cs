//聊天界面
using UnityEngine;
using System.Collections.Generic;
public class ChatDialogPanel : UIBasePanel
{
    public UITweener[]      Tweens;

    //聊天条目的预制
    public GameObject       ChatLableTemplate;
    public GameObject       ChatRightTemplate;

    //表情栏
    public GameObject       EmojiPanel;
    public UIGrid           EmojiIconGrid;
    public GameObject       EmojiIconTemplate;
    public UIToggle         EmijiBtn;

    //输入框
    public UIInput          ChatInput;

    //聊天条目的
    public UIGrid           ChatItemRoot;

    /// <summary>
    /// Alternates bubble sides for AddChat only; InitChats picks the side from IsSelf instead.
    /// </summary>
    private bool            isLeft = false;
    /// <summary>
    /// Default input limit until InitChatLen is called.
    /// </summary>
    private int             _maxChatLen = 20;
    private List<ChatEmojiScript> _chatLabelLeftList = new List<ChatEmojiScript>();
    private List<ChatEmojiScript> _chatLabelRightList = new List<ChatEmojiScript>();

    public override void Show()
    {
        if (IsShow())
        {
            return;
        }
        UIHelp.PlayTweens(Tweens);
        base.Show();
    }

    public override void Hide()
    {
        UIHelp.UpdateObjectVisible(EmojiPanel, false);
        base.Hide();
    }

    public override void Initialize()
    {
        InitEmoji();
        InitChatLabel();
        // Hides through the base so the open tweens in Show do not play during setup.
        base.Hide();
    }

    private void InitChatLabel()
    {
        UIHelp.UpdateObjectVisible(ChatLableTemplate, false);
        UIHelp.UpdateObjectVisible(ChatRightTemplate, false);
    }

    /// <summary>
    /// One clickable icon per sprite in the template's atlas, named after its sprite so a click can
    /// append the name to the input.
    /// </summary>
    private void InitEmoji()
    {
        UISprite sprite = EmojiIconTemplate.GetComponent<UISprite>();
        
        for (int i = 0; i < sprite.atlas.spriteList.Count; i++)
        {
            GameObject iconGO = UnityAssisstant.InstantiateAsChild(
                EmojiIconTemplate,
                EmojiIconGrid.transform);
            
            UIEventListener.Get(iconGO).onClick = EmojiClickCallback;
            iconGO.name = sprite.atlas.spriteList[i].name;
            iconGO.GetComponent<UISprite>().spriteName = iconGO.name;
        }

        //关掉原来的模板
        UIHelp.UpdateObjectVisible(EmojiIconTemplate, false);
        EmojiIconGrid.repositionNow = true;
    }

    public void InitChatLen(int maxChatLen)
    {
        _maxChatLen = maxChatLen;
    }

    private void EmojiClickCallback(GameObject go)
    {
        // Inserts "#" plus the sprite name; ChatEmojiScript only turns "#" and two digits into an
        // icon, so sprite names need that form to render.
        ChatInput.value += string.Format("#{0}",go.name);
    }

    public string GetInput()
    {
        return ChatInput.value;
    }

    /// <summary>
    /// Each call instantiates a new bubble that is not tracked in the left or right lists, so
    /// InitChats neither reuses nor hides it.
    /// </summary>
    public void AddChat(string sender, string text)
    {
        EmijiBtn.value = false;
        UIHelp.UpdateObjectVisible(EmojiPanel, false);

        GameObject go = null;

        if (isLeft)
        {
            go = UnityAssisstant.InstantiateAsChild(ChatLableTemplate, ChatItemRoot.transform);
        }
        else
        {
            go = UnityAssisstant.InstantiateAsChild(ChatRightTemplate, ChatItemRoot.transform);
        }
        ChatEmojiScript chatScript = go.GetComponent<ChatEmojiScript>();
        chatScript.SetText(sender, text);
        ChatItemRoot.repositionNow = true;
        isLeft = !isLeft;
    }

    /// <summary>
    /// Reuses bubbles per side by running index; a null list hides all tracked bubbles.
    /// </summary>
    public void InitChats(List<UIChatContent> contents)
    {
        EmijiBtn.value = false;
        UIHelp.UpdateObjectVisible(EmojiPanel, false);
        ChatInput.value = string.Empty;

        int contentCount = 0;
        int leftCount = 0;
        int rightCount = 0;

        if (contents != null)
        {
            contentCount = contents.Count;

            for (int i = 0; i < contentCount; i++)
            {
                UIChatContent chatLog = contents[i];
                ChatEmojiScript chatScript = null;
                // Others' messages go on the left, the player's own on the right.
                bool isLeft = !chatLog.IsSelf;
                
                if (isLeft)
                {
                    chatScript = GetChatLabel(isLeft, leftCount);
                    leftCount++;
                }
                else
                {
                    chatScript = GetChatLabel(isLeft, rightCount);
                    rightCount++;
                }
                // The sender's icon name, not a name, is passed as the first argument.
                chatScript.SetText(chatLog.Icon, chatLog.Content);
            }
        }

        Restlabel(_chatLabelLeftList, leftCount);
        Restlabel(_chatLabelRightList, rightCount);

        ChatItemRoot.repositionNow = true;
    }

    /// <summary>
    /// Hides unused bubbles from idx onward, keeping them for later reuse.
    /// </summary>
    void Restlabel(List<ChatEmojiScript> list, int idx)
    {
        for (int i = idx; i < list.Count; i++)
        {
            list[i].Hide();
        }
    }

    ChatEmojiScript GetChatLabel(bool isLeft, int idx)
    {
        List<ChatEmojiScript> itemlist = _chatLabelRightList;
        GameObject template = ChatRightTemplate;
        
        if (isLeft)
        {
            itemlist = _chatLabelLeftList;
            template = ChatLableTemplate;
        }
        ChatEmojiScript chatScript = null;
        if (idx < itemlist.Count)
        {
            chatScript = itemlist[idx];
            chatScript.Show();
        }
        else
        {
            GameObject go = UnityAssisstant.InstantiateAsChild(template, ChatItemRoot.transform);
            chatScript = go.GetComponent<ChatEmojiScript>();
            itemlist.Add(chatScript);
        }
        return chatScript;
    }

    /// <summary>
    /// Cuts the input to _maxChatLen UTF-16 chars as the user types.
    /// </summary>
    public void OnInputIngMsg()
    {
        if (ChatInput.value.Length > _maxChatLen)
        {
            string content=ChatInput.value;
            ChatInput.value = content.Substring(0, _maxChatLen);
        }
    }

    public void OnEmojiBtnClickMsg()
    {
        UIHelp.UpdateObjectVisible(EmojiPanel, !EmojiPanel.activeInHierarchy);
    }

    void OnDisable()
    {
        UIHelp.UpdateObjectVisible(EmojiPanel, false);
    }
}
