/*
 * Turns a chat message into positioned NGUI widgets. A string is split by regular expressions into
 * text, emotion, link and voice-button items, the items are wrapped into lines no wider than the
 * configured width, and the lines are placed as labels and sprites under a target GameObject with
 * an anchor-dependent offset. Init must run first, because the label template is both the source
 * of cloned labels and the measuring tool used during wrapping, and its text and width are
 * overwritten on every layout. Labels and emotion sprites are pooled and count as free whenever
 * their GameObject is inactive, so deactivating a target's children returns them for reuse.
 * Emotion animations advance only through Tick, link clicks are decoded in OnUrlClick and passed
 * to the two events, and the emotion table is static and shared by every instance.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Metadata;

namespace Client.Chat
{
    [Lua.Wrappable]
    public class MsgHelper
    {
        /// <summary>
        /// Line limit for the current message; 0 means unlimited. Each public CreateChatObj sets it
        /// before wrapping, and both _ChatItemListToLines and the anchor offset read it, so a
        /// direct AddMsg call uses whatever the last CreateChatObj left here.
        /// </summary>
        private int _maxLine;
        private string _etcStr;
        /// <summary>
        /// Pixel width of _etcStr, measured once in Init. It is subtracted from the width of the
        /// last allowed line so the ellipsis still fits after that line's content.
        /// </summary>
        private int _etcLength;
        /// <summary>
        /// Defaults of 100 and 30 apply only until Init overwrites them with the caller's values.
        /// </summary>
        private int _lineWidth;
        private int _lineHeight;
        /// <summary>
        /// Keyed by the full emotion token including its brackets, because _GetSprite is passed the
        /// token text exactly as _SplitToChatItem cut it. Filled only through AddEmoji.
        /// </summary>
        private static Dictionary<string, ChatEmotionConfig.EmotionConfigItem> _emotionMap;
        private UISprite _spriteTemplate;
        /// <summary>
        /// Besides being cloned for every text piece, this template is reused as a scratch label
        /// while wrapping, so its text and width do not keep the values Init gave them.
        /// </summary>
        private UILabel _labelTemplate;
        /// <summary>
        /// A single widget that is never cloned. Every voice item in a message is placed using this
        /// same object.
        /// </summary>
        private UISprite _voiceBtn;
        /// <summary>
        /// Both pools treat an entry as free when its GameObject is inactive in the hierarchy;
        /// there is no separate in-use flag.
        /// </summary>
        private List<Emotion> _emotionList;
        private List<UILabel> _labelList;
        /// <summary>
        /// Bit flags read in two parts, through VerticalMask and HorizontalMask, so one vertical
        /// and one horizontal value can be combined.
        /// </summary>
        private MsgAnchor anchor;
        /// <summary>
        /// 一句话话里的url的点击事件
        /// </summary>
        public event System.Action<int> urlClickItemHandler;
        /// <summary>
        /// 一句话话里的url的点击事件
        /// </summary>
        public event System.Action<string> urlClickRoleNameHandler;

        public MsgHelper()
        {
            _etcStr = "..."; 
            _lineWidth = 100;
            _lineHeight = 30;
            _emotionList = new List<Emotion>();
            _labelList = new List<UILabel>();
            anchor = MsgAnchor.Left;
        }

        static MsgHelper()
        {
            _emotionMap = new Dictionary<string, ChatEmotionConfig.EmotionConfigItem>();
        }

        /// <summary>
        /// 生成聊天物体
        /// </summary>
        /// <param name="maxLine">显示最大行数</param>
        /// <param name="needColored">是否需要上色</param>
        /// <param name="color">颜色</param>
        public void CreateChatObj(ChatMessageData data, GameObject go, int maxLine = 0, bool needColored = false, Color color = new Color()) 
        {
            // Must be stored before AddMsg runs, since wrapping decides the ellipsis width and the
            // cut-off from it.
            _maxLine = maxLine;
            // Without a requested color the template's color is used. A caller passing needColored
            // true but no color gets the all-zero default Color, which is fully transparent.
            if (!needColored) 
            {
                color = _labelTemplate.color;
            }
            CreateChatObj(AddMsg(data), go, color);
        }

        public void CreateChatObj(string msg, GameObject go, int maxLine = 0, bool needColored = false, Color color = new Color()) 
        {
            _maxLine = maxLine;
            if (!needColored) 
            {
                color = _labelTemplate.color;
            }
            CreateChatObj(AddMsg(msg), go, color);
        }

        // 创建聊天物体
        private void CreateChatObj(List<ChatLine> lines, GameObject go, Color color = new Color()) 
        {
            // Starting depth for link labels; it grows by one for each link label that already
            // carried a collider.
            int labelDepth = _labelTemplate.depth;
            Vector3 startPos = Vector3.zero;
            // The offset is computed before the children are hidden. For a single right-anchored
            // line, the measuring label it borrows is parented under go, so the loop below hides
            // it again and returns it to the pool.
            Vector3 aligByAnchor = _GetOffsetAccordingToAnchor(lines, go, _maxLine);
            // Hiding every child returns labels and sprites from an earlier message on this object
            // to their pools, so the calls below can pick them up again.
            for (int i = 0; i < go.transform.childCount; i++) 
            {
                go.transform.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < lines.Count; i++) 
            {
                if(_maxLine > 0 && i >= _maxLine)
                {
                    UILabel label = _GetNewLabel();
                    label.text = _etcStr;
                    label.transform.SetParent(go.transform);
                    label.transform.localScale = Vector3.one;
                    label.transform.localPosition = startPos;
                    label.color = color;
                    break;
                }
                ChatLine line = lines[i];
                for (int j = 0; j < line.list.Count; j++) 
                {
                    ChatItem item = line.list[j];
                    UIWidget widget = null;
                    if (ChatItemType.Image == item.type) 
                    {
                        UISprite sprite = _GetSprite(item.content);
                        if (null != sprite) 
                        {
                            widget = sprite;
                        }
                    }
                    else if (ChatItemType.VoiceBtn == item.type) 
                    {
                        // Without a voice button template the item is skipped here, just as it was
                        // skipped during wrapping.
                        if (_voiceBtn != null) 
                        {
                            Unique.ExtendedComponent.SetActiveEx(_voiceBtn, true);
                            widget = _voiceBtn;
                        }
                    }
                    else if (ChatItemType.Text == item.type) 
                    {
                        UILabel label = _GetNewLabel();
                        label.text = item.content;
                        label.color = color;
                        widget = label;
                        // A pooled label may have been a link label before, so its collider is
                        // switched off to keep plain text from taking clicks.
                        if (label.GetComponent<Collider>())
                        {
                            label.GetComponent<Collider>().enabled = false;
                        }
                    }
                    else if (ChatItemType.Url == item.type)
                    {
                        UILabel label = _GetNewLabel();
                        label.text = item.content;
                        label.color = color;
                        widget = label;
                        // A reused link label already has its collider and click subscription, so
                        // only its size and depth are refreshed. OnUrlClick is subscribed only in
                        // the else branch, where the collider is first added, so a label is
                        // subscribed once.
                        if (label.GetComponent<Collider>())
                        {
                            label.GetComponent<Collider>().enabled = true;
                            BoxCollider bc = label.GetComponent(typeof(BoxCollider)) as BoxCollider;
                            // Pivot is Left, so the box is centered half a width to the right to
                            // cover the text. For a label 80 wide and 20 high the center is (40,0)
                            // and the size is 80 by 40.
                            bc.center = new Vector3(label.width/2, 0, 0);
                            bc.size = new Vector3(label.width, label.height * 2, bc.size.z);
                            label.depth = labelDepth++;
                        }
                        else
                        {
                            BoxCollider bc = label.gameObject.AddComponent<BoxCollider>();
                            label.GetComponent<Collider>().enabled = true;
                            bc.center = new Vector3(label.width/2, 0, 0);
                            bc.size = new Vector3(label.width, label.height * 2, bc.size.z);
                            UIEventListener myListener = UIEventListener.Get(label.gameObject);
                            myListener.onClick += OnUrlClick;
                        }
                        
                    }
                    if (null != widget) 
                    {
                        widget.transform.SetParent(go.transform);
                        widget.transform.localScale = Vector3.one;
                        // 位置更新
                        widget.transform.localPosition = item.startPos + aligByAnchor;
                        startPos = item.startPos + aligByAnchor + new Vector3(widget.width, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 添加消息
        /// </summary>
        public List<ChatLine> AddMsg(ChatMessageData data) 
        {
            List<ChatLine> lines = new List<ChatLine>();
            // Prepared item lists take priority; the plain text is parsed only when there are
            // none.
            if (data.chatItems != null)
            {
                lines = _ChatItemListToLines(data.chatItems);
            }
            else
            {
                lines = AddMsg(data.text);
            }
            return lines;
        }

        /// <summary>
        /// 添加消息
        /// </summary>
        public List<ChatLine> AddMsg(string msg) 
        {
            List<ChatItem> items = _SplitToChatItem(msg);
            return _ChatItemListToLines(items);

        }

        /// <summary>
        /// Public static entry to the splitter, which uses no instance state.
        /// </summary>
        public static List<ChatItem> SplitToChatItem(string msg)
        {
            return _SplitToChatItem(msg);
        }

        // 拆分文本
        private static List<ChatItem> _SplitToChatItem(string msg) 
        {
            List<ChatItem> items = new List<ChatItem>();
            // 匹配图片和url
            string pattern = @"(\[([^\]]*)\])|(url=[^\]]*)|(voiceBtn)";
            int startIndex = 0;
            int endIndex = 0;
            string left;
            string tmp = msg;
            MatchCollection matches = RegexTools.Matches(msg, pattern);
            // Each match is found again in the unconsumed remainder with IndexOf. The text before
            // it becomes a Text item, the match becomes an item of its own, and the remainder is
            // cut past it. "hi [x_lianaibiaoqing_3] yo" gives Text "hi ", Image
            // "[x_lianaibiaoqing_3]" and Text " yo".
            foreach (var match in matches) 
            {
                // MatchCollection is enumerated as object here, so ToString is what yields the
                // matched text.
                string token = match.ToString();
                startIndex = tmp.IndexOf(token);
                endIndex = startIndex + token.Length;
                if (startIndex > -1)
                {
                    left = tmp.Substring(0, startIndex);
                    if (!string.IsNullOrEmpty(left)) 
                    {
                        items.Add(new ChatItem(left, ChatItemType.Text));
                    }
                    if (!string.IsNullOrEmpty(token)) 
                    {
                        // 图片
                        if (RegexTools.IsMatch(token, @"\[[a-z]*_lianaibiaoqing_[0-9]*\]"))
                        {
                            items.Add(new ChatItem(token, ChatItemType.Image));
                        } 
                        // url
                        else if (RegexTools.IsMatch(token, @"url=[^\]]*")) 
                        {
                            items.Add(new ChatItem(token, ChatItemType.Url));
                        }
                        else if (RegexTools.IsMatch(token, @"voiceBtn")) 
                        {
                            items.Add(new ChatItem(token, ChatItemType.VoiceBtn));
                        }
                        else
                        {
                            // Brackets that are neither emotions nor links, such as color tags,
                            // become separate Text items. The wrapper carries them into the
                            // following pieces through allLeftStr.
                            items.Add(new ChatItem(token, ChatItemType.Text));
                        }
                    }
                    tmp = tmp.Substring(endIndex);
                }
            }
            // Whatever follows the last match, or the whole message when nothing matched, becomes
            // the final Text item.
            if (!string.IsNullOrEmpty(tmp)) 
            {
                items.Add(new ChatItem(tmp, ChatItemType.Text));
            }
            return items;
        }

        // 将一组 ChatItem 对象分配至行，每行内容不会超过规定宽度
        private List<ChatLine> _ChatItemListToLines(List<ChatItem> items) 
        {
            List<ChatLine> linesLocal = new List<ChatLine>();
            ChatLine currLine = new ChatLine();
            currLine.lineNumber = 1;
            linesLocal.Add(currLine);
            Vector3 startPos = Vector3.zero;
            // Color and link tags left open by the last text piece. They are put in front of the
            // next text piece, even one from a later item, so a color begun in one label carries
            // on into the next.
            string allLeftStr = string.Empty;
            for (int i = 0; i < items.Count; i++) 
            {
                // Each item is cloned because its content is consumed piece by piece below.
                ChatItem item = items[i].Clone();
                while(true)
                {
                    int lineWidth = _lineWidth;
                    // On the last permitted line the ellipsis width is reserved. Past the limit
                    // the item is dropped, and every later item is dropped the same way.
                    if(currLine.lineNumber == _maxLine)
                    {
                        lineWidth -= _etcLength;
                    }
                    else if(_maxLine != 0 && currLine.lineNumber > _maxLine)
                    {
                        break;
                    }
                    // 不是图片
                    if (ChatItemType.Text == item.type || ChatItemType.Url == item.type) 
                    {
                        // The while loop ends for this item once all of its text has been
                        // consumed.
                        if (string.IsNullOrEmpty(item.content))
                        {
                            break;
                        }
                        item.content = allLeftStr + item.content;
                        // 查找换行符
                        int returnIndex = item.content.IndexOf("\n");
                        // Only the text up to the first newline is measured, so a newline always
                        // forces a new line even when more would fit.
                        string needTest = item.content;
                        if (returnIndex > -1) 
                        {
                            needTest = needTest.Substring(0, returnIndex);
                        }
                        _labelTemplate.text = string.Empty;
                        // The template is set to the room left on the current line. UpdateNGUIText
                        // copies the label's settings into NGUIText, and WrapText then replaces
                        // needTest with the leading part it accepts.
                        _labelTemplate.width =  (int)(lineWidth - startPos.x);
                        // 设置单行文本输出
                        _labelTemplate.UpdateNGUIText();
                        NGUIText.WrapText(needTest, out needTest);
                        // needTest already starts with the carried-over tags, so the result covers
                        // every tag still open at the end of this piece.
                        allLeftStr = _GetAllLeftStr(needTest);
                        ChatItem newItem = new ChatItem(needTest, item.type);
                        newItem.startPos = startPos;
                        currLine.list.Add(newItem);
                        _labelTemplate.text = needTest;
                        // The whole remaining text fitted with no newline. The pen moves right by
                        // the width the template takes for this piece, and the next item continues
                        // on the same line.
                        if (item.content.Equals(needTest) && returnIndex == -1) 
                        {
                            startPos.x = startPos.x + _labelTemplate.width;
                            break;
                        } 
                        else 
                        {
                            // Otherwise the rest goes to a fresh line. If WrapText accepted
                            // nothing, an empty piece is recorded, nothing is removed, and the
                            // text is retried with the full line width.
                            int lineNumber = currLine.lineNumber + 1;
                            currLine = new ChatLine();
                            currLine.lineNumber = lineNumber;
                            linesLocal.Add(currLine);
                            startPos = new Vector3(0, -_lineHeight * (lineNumber - 1));
                            // When the newline was what cut the piece, one more character is
                            // removed so the newline itself is dropped. A newline at index 0
                            // is dropped the same way.
                            if(returnIndex > -1 && needTest.Length == returnIndex) 
                            {
                                // needTest includes the prefix that was put in front of the
                                // content, so removing its length also removes that prefix. It is
                                // added again on the next pass.
                                item.content = item.content.Remove(0, needTest.Length + 1);
                            }
                            else 
                            {
                                item.content = item.content.Remove(0, needTest.Length);
                            }
                        }
                    } 
                    else 
                    {
                        if (ChatItemType.Image == item.type) 
                        {
                            // 换行
                            if (startPos.x + _spriteTemplate.width > lineWidth) 
                            {
                                int lineNumber = currLine.lineNumber + 1;
                                currLine = new ChatLine();
                                currLine.lineNumber = lineNumber;
                                linesLocal.Add(currLine);
                                startPos = new Vector3(0, -_lineHeight * (lineNumber - 1));
                            }
                            item.startPos = startPos;
                            startPos.x = startPos.x + _spriteTemplate.width;
                            currLine.list.Add(item);
                            break;
                        }
                        else 
                        {
                            if (ChatItemType.VoiceBtn == item.type) 
                            {
                                if (_voiceBtn == null) 
                                {
                                    // Without a voice button template the item takes no space and
                                    // is not kept.
                                    break;
                                }
                                // 换行
                                if (startPos.x + _voiceBtn.width > lineWidth) 
                                {
                                    int lineNumber = currLine.lineNumber + 1;
                                    currLine = new ChatLine();
                                    currLine.lineNumber = lineNumber;
                                    linesLocal.Add(currLine);
                                    startPos = new Vector3(0, -_lineHeight * (lineNumber - 1));
                                }
                                item.startPos = startPos;
                                // The stored position is half a width to the right of the pen,
                                // while the pen advances by the full width. A button 40 wide at x
                                // 60 is stored at 80, and the next item starts at 100.
                                item.startPos.x += _voiceBtn.width/2f;
                                startPos.x = startPos.x + _voiceBtn.width;
                                currLine.list.Add(item);
                                break;
                            }
                        }
                    }
                }
            }
            return linesLocal;
        }

        private string _GetAllLeftStr(string input) 
        {
            // Color tags are placed before link tags. For "[ff0000]ab[url=x]c" the carried prefix
            // is "[ff0000][url=x]".
            string leftUrlStr = _GetLeftUrlStr(input);
            string leftColorStr = _GetLeftColorStr(input);
            return leftColorStr + leftUrlStr;
        }

        // 获取未闭合的url
        private string _GetLeftUrlStr(string input) 
        {
            return _GetLeftStr(input, @"\[url=[^\]]*\]", @"\[-\]");
        }

        // 获取未闭合的颜色
        private string _GetLeftColorStr(string input) 
        {
            return _GetLeftStr(input, @"\[[A-Za-z0-9]{6,8}\]", @"\[-\]");
        }

        /// <summary>
        /// Finds the opening tags still unclosed. Each opening match is pushed; each "[-]" pops the
        /// most recent one, and a "[-]" with nothing open is ignored. The color and link kinds are
        /// counted separately, so in "[ff0000][url=a]x[-]" that "[-]" closes one tag of each kind.
        /// </summary>
        private string _GetLeftStr(string input, string patternStart, string patternEnd) 
        {
            string output = string.Empty;
            MatchCollection matches = RegexTools.Matches(input, string.Format(@"{0}|{1}", patternStart, patternEnd));
            List<string> openTags = new List<string>();
            for (int j = 0; j < matches.Count; j++)
            {
                if (RegexTools.IsMatch(matches[j].Value, patternStart))
                {
                    openTags.Add(matches[j].Value);
                }
                else if (openTags.Count > 0)
                {
                    openTags.RemoveAt(openTags.Count - 1);
                }
            }
            for(int i = 0; i < openTags.Count; i++) 
            {
                output += openTags[i];
            }
            return output;
        }

        /// <summary>
        /// Returns the first inactive pooled label, switched on, or clones the template when none
        /// is free. The pool only grows, and labels become free again only when their GameObject is
        /// deactivated.
        /// </summary>
        private UILabel _GetNewLabel()
        {
            for (int i = 0; i < _labelList.Count; i++) 
            {
                if(!_labelList[i].gameObject.activeInHierarchy)
                {
                    _labelList[i].gameObject.SetActive(true);
                    return _labelList[i];
                }
            }
            UILabel label = GameObjectCreator.Instantiate<UILabel>(_labelTemplate, "MsgHelper"); 
            label.pivot = UIWidget.Pivot.Left;
            label.gameObject.SetActive(true);
            _labelList.Add(label);
            return label;
        }

        private UISprite _GetSprite(string symbol) 
        {
            ChatEmotionConfig.EmotionConfigItem emotionData = null;
            // An unknown token falls back to the first entry the dictionary enumerates, which
            // needs AddEmoji to have added at least one emotion. Dictionary enumeration order is
            // not guaranteed, so which emotion appears is not fixed.
            if(!_emotionMap.ContainsKey(symbol))
            {
                var itor = _emotionMap.GetEnumerator();
                itor.MoveNext();
                emotionData = itor.Current.Value;
            }
            else
            {
                emotionData = _emotionMap[symbol];
            }
            Emotion temp = null;
            // A sprite is free when its GameObject is inactive. A new one is cloned and added to
            // the pool only when none is free.
            for (int i = 0; i < _emotionList.Count; i++) 
            {
                if (!_emotionList[i].GetSprite().gameObject.activeInHierarchy) 
                {
                    temp = _emotionList[i];
                    break;
                }
            }
            if (temp == null) 
            {
                UISprite sprite = GameObjectCreator.Instantiate<UISprite>(_spriteTemplate, "MsgHelper"); 
                sprite.pivot = UIWidget.Pivot.Left;
                temp = new Emotion(sprite);
                _emotionList.Add(temp);
            }

            Unique.ExtendedComponent.SetActiveEx(temp.GetSprite(), true);
            temp.Update(emotionData.atlas, emotionData.sprites, emotionData.intervals);
            // Pooled sprites from InitPool have their component disabled as well as their object,
            // so both must be switched back on.
            if(!temp.GetSprite().enabled)
            {
                temp.GetSprite().enabled = true;
            }
            
            return temp.GetSprite();
        }

        private Vector3 _GetOffsetAccordingToAnchor(List<ChatLine> lines, GameObject go, int maxLine = 0)
        {
            Vector3 offset = Vector3.zero;
            // Vertical offsets assume lines run downward from y 0 with a middle-left pivot, and
            // count the lines drawn, capped by maxLine. With height 30 and three lines: Top gives
            // -15 (integer division), so the first line's top edge sits at 0. VerticleMid gives
            // 30, putting the lines at 30, 0 and -30. Bottom gives 75, so the last line's bottom
            // edge sits at 0.
            var anchorBits = anchor & MsgAnchor.VerticalMask;
            if(maxLine == 0)
            {
                maxLine = lines.Count;
            }
            int count = Mathf.Min(lines.Count, maxLine);
            switch (anchorBits)
            {
                case MsgAnchor.Top:
                    offset.y = - _lineHeight / 2;
                    break;
                case MsgAnchor.VerticleMid:
                    offset.y = _lineHeight * (count - 1) / 2f;
                    break;
                case MsgAnchor.Bottom:
                    offset.y = _lineHeight * (count - 0.5f);
                    break;
                default:
                    break;
            }
            
            var horizontalAnchorBits = anchor & MsgAnchor.HorizontalMask;
            switch (horizontalAnchorBits)
            {
                case MsgAnchor.Left:
                    offset.x = 0;
                    break;
                case MsgAnchor.HorizontalMid:
                    // Centering uses the full line width, not the width of the actual content.
                    offset.x = -_lineWidth / 2f;
                    break;
                case MsgAnchor.Right:
                    // Several lines are treated as filling the whole width. For one line, the
                    // right edge is found from the last item's start plus its width, so that edge
                    // lands at x 0.
                    if(count > 1)
                    {
                        offset.x = -_lineWidth;
                    }
                    else
                    {
                        ChatLine line = lines[0];
                        ChatItem item = line.list[line.list.Count - 1];
                        float width = 0;
                        if(ChatItemType.Image == item.type && _spriteTemplate != null)
                        {
                            width = _spriteTemplate.width;
                        }
                        else if((ChatItemType.Url == item.type || ChatItemType.Text == item.type ))
                        {
                            // Text is measured with a real pooled label parented under go. The
                            // caller's hide-all-children loop then returns it to the pool.
                            UILabel label = _GetNewLabel();
                            if (label != null)
                            {
                                label.text = item.content;
                                label.transform.SetParent(go.transform);
                                width = label.width;
                            }
                        }
                        else if(ChatItemType.VoiceBtn == item.type && _voiceBtn != null)
                        {
                            width = _voiceBtn.width;
                        }
                        offset.x = -(item.startPos.x + width);
                    }
                    
                    break;
                default:
                    break;
            }
            return offset;
        }

        public void OnUrlClick(GameObject go)
        {
            UILabel label = go.GetComponent(typeof(UILabel)) as UILabel;
            if (label)
            {
                // The payload is read from just after "url=" up to the next "]". It must look
                // like "Type,value".
                int index = label.text.IndexOf(@"url=");
                // Four is the length of "url=". For "[url=ItemLink,5]" the payload is
                // "ItemLink,5", which raises urlClickItemHandler with 5.
                index += 4;
                int end = label.text.IndexOf("]", index);
                string content = label.text.Substring(index, end - index);
                if (Unique.ExtendedString.IsNullOrEmptyEx(content))
                {
                    return;
                }
                // Payloads without exactly one comma are ignored. The first part must be a UrlType
                // name, or Enum.Parse throws. For ItemLink the second part must be an integer, or
                // int.Parse throws.
                string[] temp = content.Split(',');
                if (temp.Length == 2)
                {
                    ChatManager.UrlType type = (ChatManager.UrlType)Enum.Parse(typeof(ChatManager.UrlType), temp[0]);
                    switch (type)
                    {
                        case ChatManager.UrlType.None:
                            {
                                break;
                            }
                        case ChatManager.UrlType.ItemLink:
                            {
                                int itemIndex = int.Parse(temp[1]);
                                if (null != urlClickItemHandler)
                                {
                                    urlClickItemHandler(itemIndex);
                                }
                            }
                            break;
                        case ChatManager.UrlType.NameLink:
                            {
                                if (null != urlClickRoleNameHandler)
                                {
                                    urlClickRoleNameHandler(temp[1]);
                                }
                            }
                            break;
                    }
                }
            }
        }

        // 创建 pool 节省创建gameobject的开销
        public void InitPool(int emotionNum, int labelNum) 
        {
            // Clones from the templates, so Init must come first. The clones sit beside the
            // templates and are inactive, which marks them free for _GetSprite and _GetNewLabel.
            // The sprite components are also disabled, and _GetSprite switches them on again.
            for (int i = 0; i < emotionNum; i++) 
            {
                UISprite sprite = GameObjectCreator.Instantiate<UISprite>(_spriteTemplate, "MsgHelper"); 
                sprite.transform.parent = _spriteTemplate.transform.parent;
                sprite.pivot = UIWidget.Pivot.Left;
                Emotion emotion = new Emotion(sprite);
                _emotionList.Add(emotion);
                Unique.ExtendedComponent.SetActiveEx(emotion.GetSprite(), false);
                emotion.GetSprite().enabled = false;
            }
            for (int i = 0; i < labelNum; i++) 
            {
                UILabel label = GameObjectCreator.Instantiate<UILabel>(_labelTemplate, "MsgHelper"); 
                label.transform.parent = _labelTemplate.transform.parent;
                label.pivot = UIWidget.Pivot.Left;
                label.gameObject.SetActive(false);
                _labelList.Add(label);
            }
        }

        /// <summary>
        /// 初始化模版
        /// </summary>
        /// <param name="labelTemplate">Text模版</param>
        /// <param name="spriteTemplate">表情模版</param>
        /// <param name="lineWidth">一行的宽度</param>
        /// <param name="lineHeight">一行的高度</param>
        public void Init(UILabel labelTemplate, UISprite spriteTemplate, int lineWidth, int lineHeight) 
        {
            _labelTemplate = labelTemplate;
            // ResizeFreely makes the label's width follow its text. The width is read right after
            // "..." is assigned, so _etcLength becomes the ellipsis width, not lineWidth.
            _labelTemplate.overflowMethod = UILabel.Overflow.ResizeFreely;
            _labelTemplate.width = lineWidth;
            _labelTemplate.text = _etcStr;
            _etcLength = _labelTemplate.width;
            _spriteTemplate = spriteTemplate;
            _lineWidth = lineWidth;
            _lineHeight = lineHeight;
            // The templates are hidden so they never show, but they remain in use for cloning and
            // for measuring while wrapping.
            Unique.ExtendedComponent.SetActiveEx(_labelTemplate, false);
            Unique.ExtendedComponent.SetActiveEx(_spriteTemplate, false);
        }
        
        /// <summary>
        /// Takes the anchor as an int, which is cast to the MsgAnchor flags; one vertical and one
        /// horizontal value are combined.
        /// </summary>
        public void Init(UILabel labelTemplate, UISprite spriteTemplate, int lineWidth, int lineHeight, int Anchor) 
        {
            Init(labelTemplate, spriteTemplate, lineWidth, lineHeight);
            anchor = (MsgAnchor)Anchor;
        }

        /// <summary>
        /// Must be set before layout, or voice items are dropped both while wrapping and while
        /// building.
        /// </summary>
        public void SetVoiceBtnTemplate(UISprite voiceBtn) 
        {
            _voiceBtn = voiceBtn;
        }

        /// <summary>
        /// Destroys every pooled sprite and label and drops both event subscriptions. The templates
        /// and the voice button are not destroyed, so later calls rebuild the pools from the
        /// templates. Unity destroys the objects at the end of the frame.
        /// </summary>
        public void Release()
        {
            for (int i = 0; i < _emotionList.Count; i++) 
            {
                _emotionList[i].Clear();
                UISprite sprite = _emotionList[i].GetSprite();
                if(sprite && sprite.gameObject)
                {
                    MonoBehaviour.Destroy(sprite.gameObject);
                }
            }
            _emotionList.Clear();
            for (int i = 0; i < _labelList.Count; i++) 
            {
                UILabel label = _labelList[i];
                if(label && label.gameObject)
                {
                    MonoBehaviour.Destroy(label.gameObject);
                }
            }
            urlClickItemHandler = null;
            urlClickRoleNameHandler = null;
            _labelList.Clear();
        }

        /// <summary>
        /// Emotion animations move only when this is called, and only sprites whose GameObject is
        /// active are advanced.
        /// </summary>
        public void Tick(float dt) 
        {
            for (int i = 0; i < _emotionList.Count; i++) 
            {
                if (_emotionList[i].GetSprite().gameObject.activeInHierarchy) 
                {
                    _emotionList[i].Tick(dt);
                }
            }
        }

        /// <summary>
        /// The map is static, so every MsgHelper instance sees the added emotion. The key must be
        /// the full bracketed token, and Dictionary.Add throws if the key is already present.
        /// </summary>
        public static void AddEmoji(string key, Metadata.ChatEmotionConfig.EmotionConfigItem item)
        {
            _emotionMap.Add(key, item);
        }
    }
}
