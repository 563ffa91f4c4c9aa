/*
 * Builds the animated emotion icons for a chat input panel from the chat emotion config. One
 * Emotion is made for each config entry, up to maxNum. Existing child sprites under the node are
 * reused by index, and extra ones are cloned from the first child. Tick advances every animation,
 * and Clear releases their displays and empties the list. Init can be called again, since it
 * clears the list first.
 */
using UnityEngine;
using System.Collections.Generic;
using Metadata;
using Unique.UIEngine;
using Unique;

namespace Client.Chat
{
    /// <summary>
    /// 表情输入，输入一个表情索引，输出是一个表情
    /// </summary>
    [Lua.Wrappable]
    public class EmotionInput
    {
        #region 字段

        /// <summary>
        /// 表情列表
        /// </summary>
        private List<Emotion> _emotionList;

        #endregion

        #region 构造函数

        public EmotionInput()
        {
            _emotionList = new List<Emotion>();
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="nodeTrans"></param>
        /// <param name="maxNum">最大表情数</param>
        public void Init(Transform nodeTrans, int maxNum)
        {
            _emotionList.Clear();            
            //读表
            ChatEmotionConfig config = MetadataManager.Instance.GetConfig<ChatEmotionConfig>();
            if (config != null  && config.emotionConfigs != null)
            {
                for (int i = 0; i < config.emotionConfigs.Length; i++)
                {
                    // Entries past maxNum are skipped even when the config holds more.
                    if (i >= maxNum)
                    {
                        break;
                    }
                    
                    var emotionConfig = config.emotionConfigs[i];

                    UISprite sprite = null;
                    //先复用
                    if (i < nodeTrans.childCount)
                    {
                        // Child i is reused, so existing children line up with config entries by
                        // position.
                        sprite = nodeTrans.GetChild(i).GetComponent(typeof(UISprite)) as UISprite;
                    }
                    else //新加
                    {
                        // New sprites are copies of child 0, so the node needs at least one child
                        // sprite to act as the template.
                        sprite = GameObjectCreator.Instantiate(nodeTrans.GetChild(0).GetComponent(typeof(UISprite)) as UISprite, "emotion");
                        sprite.transform.parent = nodeTrans;
                        sprite.transform.localScale = Vector3.one;
                    }
                    if (sprite)
                    {
                        Emotion emotion = new Emotion(sprite);
                        emotion.Update( emotionConfig.atlas, emotionConfig.sprites, emotionConfig.intervals);
                        _emotionList.Add(emotion);
                        //加一个名字
                        sprite.name = emotionConfig.symbol;
                    }
                }
            }

            //重新排列
            UIGrid grid = nodeTrans.GetComponent(typeof(UIGrid)) as UIGrid;
            if (grid)
            {
                // Asks the grid to lay out children again, since sprites may have been added.
                grid.repositionNow = true;
            }
        }

        /// <summary>
        /// 控制表情
        /// </summary>
        /// <param name="dt"></param>
        public void Tick(float dt)
        {
            for (int i = 0; i < _emotionList.Count; i++)
            {
                _emotionList[i].Tick(dt);
            }
        }

        /// <summary>
        /// 清理动画
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < _emotionList.Count; i++)
            {
                _emotionList[i].Clear();
            }
            _emotionList.Clear();            
        }

        #endregion
    }
} // Chat namespace
