/*
 * Tells a short tap from a long press on one UI object. Press, drag and click events from a
 * UIEventRegister drive a small state machine, and Tick, which the owner must call every frame,
 * counts held time toward Delay. A press resets the state, and a large drag step cancels the count
 * for that press. Once Delay is reached, the long-press callback fires with true, then with false
 * on release, and the click that follows is swallowed. Nothing is counted until Enabled is set to
 * true.
 */
using Metadata;
using UnityEngine;
using Lua;

namespace Unique.UIEngine
{
    [Wrappable]
    internal class LongPressRecognize : Disposable
    {
        public delegate void OnClickDelegate(GameObject go);
        public delegate void OnLongPressDelegate(GameObject go, bool state);
        
        /// <summary>
        /// Delay defaults to 0.8 seconds unless the client config loads, in which case its
        /// longPressTimer wins; Enabled starts false, so Tick does nothing until the owner turns it
        /// on.
        /// </summary>
        protected LongPressRecognize(GameObject go,
                                     OnClickDelegate onClick,
                                     OnLongPressDelegate onLongPress)
        {
            _register = new UIEventRegister();

            Enabled = false;
            Delay = 0.8f;
            ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>(false);
            if (null != config)
            {
                Delay = config.longPressTimer;
            }

            _gameObject = go;
            _onClick = onClick;
            _onLongPress = onLongPress;
        }

        /// <summary>
        /// Disposes only the recognizer's own register; a register passed to the second Regist
        /// overload stays with its caller.
        /// </summary>
        protected override void _DoDispose(bool isDisposing)
        {
            if (null != _register)
            {
                _register.Dispose();
                _register = null;
            }
        }
        
        /// <summary>
        /// Binds the handlers through the recognizer's own register, so disposing the recognizer
        /// disposes that register too. Returns null for a null object.
        /// </summary>
        public static LongPressRecognize Regist(GameObject go,
                                                OnClickDelegate onClick,
                                                OnLongPressDelegate onLongPress)
        {
            if (null != go)
            {
                LongPressRecognize recognizer = new LongPressRecognize(go, onClick, onLongPress);

                recognizer._register.onPress(go, recognizer._OnPress);
                recognizer._register.onDrag(go, recognizer._OnDrag);
                recognizer._register.onClick(go, recognizer._OnClick);

                return recognizer;
            }

            return null;
        }

        /// <summary>
        /// Binds the handlers through a register the caller owns, so their lifetime follows that
        /// register rather than the recognizer.
        /// </summary>
        public static LongPressRecognize Regist(UIEventRegister register,
                                                GameObject go,
                                                OnClickDelegate onClick,
                                                OnLongPressDelegate onLongPress)
        {
            if (null != go)
            {
                LongPressRecognize recognizer = new LongPressRecognize(go, onClick, onLongPress);

                register.onPress(go, recognizer._OnPress);
                register.onDrag(go, recognizer._OnDrag);
                register.onClick(go, recognizer._OnClick);

                return recognizer;
            }

            return null;
        }

        /// <summary>
        /// A new press clears every flag and the timer; on release, the false callback is sent only
        /// if the true callback was already sent for this press.
        /// </summary>
        private void _OnPress(GameObject go, bool state)
        {
            if (true == state)
            {
                _pressed = true;
                _scrolled = false;
                _longPressed = false;
                _longPressTimer = 0.0f;
            }
            else
            {
                if(true == _longPressed)
                {
                    if(null != _onLongPress)
                    {
                        _onLongPress(go, false);
                    }
                }

                _pressed = false;
                _scrolled = false;
            }
        }

        /// <summary>
        /// Any single drag step longer than 4 units marks the press as a scroll, which stops Tick
        /// from counting until the next press.
        /// </summary>
        private void _OnDrag(GameObject go, Vector2 delta)
        {
            if(delta.magnitude > 4.0f)
            {
                _scrolled = true;
            }
        }

        /// <summary>
        /// A click that ends a long press is not reported as a click; either way all state is reset
        /// for the next gesture.
        /// </summary>
        private void _OnClick(GameObject go)
        {
            if (false == _longPressed)
            {
                if (null != _onClick)
                {
                    _onClick(go);
                }
            }

            _pressed = false;
            _scrolled = false;
            
            _longPressed = false;
            _longPressTimer = 0.0f;
        }

        /// <summary>
        /// The timer grows by dt while it is below Delay, and the callback fires on the first call
        /// after it reaches Delay: for Delay 0.8 and dt 0.3 the timer reads 0.3, 0.6, 0.9, and the
        /// fourth call fires. _longPressed then blocks further firing until a new press.
        /// </summary>
        public void Tick(float dt)
        {
            if(true == _pressed && false == _scrolled && true == Enabled && false == _longPressed)
            {
                if (_longPressTimer < Delay)
                {
                    _longPressTimer = _longPressTimer + dt;
                }
                else
                {
                    _longPressed = true;
                    if (null != _onLongPress)
                    {
                        _onLongPress(_gameObject, true);
                    }
                }
            }
        }

        public bool Enabled { get; set; }
        public float Delay { get; set; }

        private GameObject _gameObject;

        private UIEventRegister _register;
        
        private OnClickDelegate _onClick;
        private OnLongPressDelegate _onLongPress;
        
        private bool _scrolled;
        private bool _pressed;
        
        private bool _longPressed;
        private float _longPressTimer;
    }

}
