/*
 * Counts pending network requests and shows the shared UI mask only after requests have stayed
 * pending for the counter's period. The mask is hidden again once the count returns to zero. Show
 * and Hide must be called in pairs, and Tick must run every frame for the mask to change.
 */
namespace Client.UI
{
    using UnityEngine;
    using Unique.UIEngine;
    using Metadata;

    /// <summary>
    /// 网络请求遮罩
    /// </summary>
    public static class NetTransationMask
    {
        /// <summary>
        /// Depth of nested requests: two Show calls and one Hide leave it at 1, so the mask stays
        /// shown or pending.
        /// </summary>
        static int _visible;
        static bool _maskVisible; //have failed net work protocol we handle it delay time to show UIMask

        public static void Show()
        {
            ++_visible;
        }

        public static void Hide()
        {
            --_visible;
        }

        public static void Tick(float deltaTime)
        {
            //show the mask after 1 second
            if (_visible>0)
            {
               
                if (_maskVisible == false)
                {
                    _counter.Increase(deltaTime);
                    if (_counter.IsExceed())
                    {
                        _maskVisible = !_maskVisible;
                        _counter.Reset();

                        UIMask.Show(); 
                    }
                }
            }
            else
            {
                if (_maskVisible)
                {
                    _maskVisible = !_maskVisible;
                    UIMask.Hide();    
                    _counter.Reset();
                }
                
            }
        }

        static Unique.Counter _counter = new Unique.Counter(1.0f);
    }

}
