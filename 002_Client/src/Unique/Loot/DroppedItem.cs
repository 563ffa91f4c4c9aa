/*
 * A loot object in the world carries either an item id and count or a money amount. It creates its
 * model lazily in Tick, plays a toss-and-fall arc from a source to a target position, and can
 * later run an auto-pick flight that rises to a height taken from the host player's drop bone,
 * with start, fly and end effects. Callers set the model path, offset and positions, then start an
 * animation; Tick advances both animations and calls _OnAnimationOver when either finishes. Model
 * creation is throttled across all drops by static per-frame counters. Sound names read from model
 * components are cached in static dictionaries keyed by resource instance key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique.Audio;

namespace Unique.Loot
{
    public partial class DroppedItem : TransformObject
    {
        public int DropID
        {
            get { return _dropID; }
        }

        public int DroppedItemID
        {
            get { return _droppedItemID; }
        }

        /// <summary>
        /// _time starts at minus the delay and only grows while this is false, so pickup opens
        /// canPickTime seconds after the delay has run out.
        /// </summary>
        public bool CanPick
        {
            get { return _time > canPickTime; }
        }

        /// <summary>
        /// The part both drops share: the ids, and the offset node the model and effects hang
        /// under; no auto-pick runs until one is started.
        /// </summary>
        private DroppedItem(int dropID, int droppedItemID)
        {
            _dropID = dropID;
            _droppedItemID = droppedItemID;
            _modelOffset = new TransformObject();
            AttachChild(_modelOffset);
            _autoPickAniOver = true;
        }

        public DroppedItem(int dropID, int droppedItemID, int itemID, int itemCount)
            :this(dropID, droppedItemID)
        {
            _itemID = itemID;
            _itemCount = itemCount;
            _money = 0;
        }

        /// <summary>
        /// _moneyLevel is set only here; item drops keep its default of zero.
        /// </summary>
        public DroppedItem(int dropID, int droppedItemID, long money, int moneyLevel)
            : this(dropID, droppedItemID)
        {
            _itemID = 0;
            _itemCount = 0;
            _money = money;
            _moneyLevel = moneyLevel;
        }

        /// <summary>
        /// Destroys any current model and stores the path; Tick creates the new model later, once
        /// _model is cleared here.
        /// </summary>
        public void SetModel(string path)
        {
            if (_model != null)
            {
                _modelOffset.DetachChild(_model);
                _model.Destroy();
                _model = null;
            }
            _path = path;
        }

        public void SetDropSoundEnable(bool enable)
        {
            _enableDropSound = enable;
        }

        public void SetPickSoundEnable(bool enable)
        {
            _enablePickSound = enable;
        }

        public long Money { get { return _money;} }
        public int MoneyLevel { get { return _moneyLevel;} }
        public int ItemID { get { return _itemID; } }
        public int ItemCount { get { return _itemCount;} }

        /// <summary>
        /// These transforms apply to the offset node in its local space, so the model and all
        /// effects under it shift together while the drop's own position follows the arc.
        /// </summary>
        public void SetOffset(Vector3 pos, Vector3 rotate, Vector3 scale)
        {
            _modelOffset.SetPosition(pos, UnityEngine.Space.Self);
            _modelOffset.SetRotation(Quaternion.Euler(rotate), UnityEngine.Space.Self);
            _modelOffset.SetScale(scale, UnityEngine.Space.Self);
        }

        /// <summary>
        /// Equal points give a straight vertical bounce at to. Otherwise the drop starts at from
        /// and Tick moves it horizontally toward to. StartAnimation must follow, because it
        /// captures the current position as the source.
        /// </summary>
        public void ApplyPosition(Vector3 from, Vector3 to)
        {
            if(from != to)
            {
                _enableHonrizontalMotion = true;
            }
            else
            {
                _enableHonrizontalMotion = false;
            }
            _targetWorldPosition = to;
            if(_enableHonrizontalMotion)
            {
                SetPosition(from);
            }
            else
            {
                SetPosition(to);
            }
        }

        public void SetTargetWorldPosition(Vector3 targetPosition)
        {
            _targetWorldPosition = targetPosition;
        }

        public Vector3 GetTargetWorldPosition()
        {
            return _targetWorldPosition;
        }

        /// <summary>
        /// The model and each effect are detached from the offset node and destroyed before the
        /// node itself is detached and destroyed.
        /// </summary>
        public override void Destroy ()
        {
            if (_model != null)
            {
                _modelOffset.DetachChild(_model);
                _model.Destroy();
                _model = null;
                _path = null;
            }
            if (_gfx_start != null)
            {
                _modelOffset.DetachChild(_gfx_start);
                _gfx_start.Destroy();
                _gfx_start = null;
                _gfx_start_path = null;
            }
            if (_gfx_fly != null)
            {
                _modelOffset.DetachChild(_gfx_fly);
                _gfx_fly.Destroy();
                _gfx_fly = null;
                _gfx_fly_path = null;
            }
            if (_gfx_end != null)
            {
                _modelOffset.DetachChild(_gfx_end);
                _gfx_end.Destroy();
                _gfx_end = null;
                _gfx_end_path = null;
            }
            DetachChild(_modelOffset);
            _modelOffset.Destroy();
            _modelOffset = null;
            base.Destroy();
        }

        /// <summary>
        /// Returns default empty bounds until Tick has created the model, or when no MeshRenderer
        /// is found; otherwise the first renderer found in the model's children is used.
        /// </summary>
        public Bounds GetBounds()
        {
            if (_model == null)
            {
                return _emptyBounds;
            }
            var renderer = _model._UnityGameObject.GetComponentInChildren<MeshRenderer>();
            if (renderer == null)
            {
                return _emptyBounds;
            }
            return renderer.bounds;
        }

        public override void Tick(float deltaTime)
        {
            // The static _frame and _counter pair allows at most _max_counter model creations per
            // frame across all drops. A drop refused this frame retries on its next Tick, and its
            // effects are created only once its model is.
            if (_model == null)
            {
                if (_frame != Time.frameCount)
                {
                    _frame = Time.frameCount;
                    _counter = 0;
                }
                if (_counter < _max_counter)
                {
                    _counter++;
                    _model = ModelManager.Instance.CreateModel(_path);
                    _modelOffset.AttachChild(_model);
                    _initAutoPickGFX(ref _gfx_start, _gfx_start_path);
                    _initAutoPickGFX(ref _gfx_fly, _gfx_fly_path);
                    _initAutoPickGFX(ref _gfx_end, _gfx_end_path);
                }
            }
            // Height above the source is v*t + g*t*t/2. With v = 18 and g = -70 it peaks at about
            // 2.31 at 0.257 s and is back at 0 at about 0.514 s. The arc ends, snapping to the
            // target, once dy falls below the target's height relative to the source. A positive
            // _time is required, so the delay holds the drop still.
            if (_animationOver == false && _time > 0)
            {
                float dy = v * _time + 0.5f * g * _time * _time;
                if (dy < _targetWorldPosition.y - _sourceWorldPosition.y)
                {
                    SetPosition(_targetWorldPosition);
                    _animationOver = true;
                    _OnAnimationOver();
                }
                else
                {
                    if (_enableHonrizontalMotion)
                    {
                        // Horizontal progress _time / t reaches 1 as a level drop lands, and
                        // Vector3.Lerp clamps anything beyond that.
                        Vector3 start_horizontal = Vector3.Lerp(_sourceWorldPosition, _targetWorldPosition, _time / t);
                        start_horizontal.y = 0;
                        SetPosition(new Vector3(start_horizontal.x, _sourceWorldPosition.y + dy, start_horizontal.z));
                    }
                    else
                    {
                        SetPosition(new Vector3(_targetWorldPosition.x, _sourceWorldPosition.y + dy, _targetWorldPosition.z));
                    }
                }
            }
            if (CanPick == false)
            {
                // _time stops advancing once CanPick is true.
                _time += deltaTime;
            }
            // Auto-pick runs on _autoPickTime, scaled by _speed. Up to _t1 the start effect plays;
            // up to _t2 the model hides and the drop flies; up to _t3 it sits at finalPosition
            // with the end effect; after that the end effect stops.
            if (_autoPickAniOver == false)
            {
                Vector3 lastPosition = GetPosition(UnityEngine.Space.World);
                Vector3 finalPosition = new Vector3(_targetWorldPosition.x, _targetWorldPosition.y + _h, _targetWorldPosition.z);
                float distance = Vector3.Distance(lastPosition, finalPosition);
                // Finishing requires being past _t3 and exactly at finalPosition, which the last
                // two phases set directly.
                if (distance == 0f && _autoPickTime > _t3)
                {
                    SetPosition(finalPosition);
                    _autoPickAniOver = true;
                    _autoPicked = true;
                    _OnAnimationOver();
                }
                else
                {
                    // _t3 > _t2 > _t1 > 0
                    if (_autoPickTime <= _t1)
                    {
                        if (_gfx_start != null)
                        {
                            _gfx_start.Play();
                        }
                    }
                    else
                    {
                        if (_autoPickTime <= _t2)
                        {
                            _HideModel();
                            if (_gfx_start != null)
                            {
                                _gfx_start.Stop();
                            }
                            if (_gfx_fly != null)
                            {
                                _gfx_fly.Play();
                            }
                            // T1 <= T <= T2
                            float T = (_autoPickTime - _t1) / (_t2 - _t1);
                            // T = 0, t = 0
                            // T = 1, t = _d
                            float t = _d * T;
                            float x = Mathf.Lerp(_sourceWorldPosition.x, finalPosition.x, T);
                            float z = Mathf.Lerp(_sourceWorldPosition.z, finalPosition.z, T);
                            // StartAnimation chooses _a and _b so this offset equals _h at t = _d.
                            // With _d = 2, _h = 1 and _peak = 2, _a = -1.5 and _b = 3.5, giving a
                            // height of 2 at t = 1 and 1 at t = 2.
                            float y = _sourceWorldPosition.y + (_a * t * t + _b * t);
                            lastPosition = new Vector3(x, y, z);
                            SetPosition(lastPosition);
                        }
                        else
                        {
                            if (_autoPickTime <= _t3)
                            {
                                SetPosition(finalPosition);
                                if (_gfx_fly != null)
                                {
                                    _gfx_fly.Stop();
                                }
                                if (_gfx_end != null)
                                {
                                    _gfx_end.Play();
                                }
                            }
                            else
                            {
                                if (_gfx_end != null)
                                {
                                    _gfx_end.Stop();
                                }
                                SetPosition(finalPosition);
                            }
                        }
                    }
                    _autoPickTime += _speed * deltaTime;
                }
            }
        }

        /// <summary>
        /// The source is taken from the current position, so ApplyPosition or SetPosition must run
        /// first. The negative _time holds the arc for delay seconds.
        /// </summary>
        public void StartAnimation(float delay = 0)
        {
            _animationOver = false;
            _delay = delay;
            _sourceWorldPosition = GetPosition(UnityEngine.Space.World);
            _time = -_delay;
        }


        /// <summary>
        /// Restarts from the current position toward the target already stored by ApplyPosition or
        /// SetTargetWorldPosition.
        /// </summary>
        public void StartAutoPickAnimation()
        {
            _autoPickAniOver = false;
            _autoPicked = false;
            _sourceWorldPosition = GetPosition(UnityEngine.Space.World);
            _autoPickTime = 0f;
            // _h keeps its previous value, initially zero, when there is no host player or config,
            // or when the drop bone is not above the player's position.
            var playerManager = Client.Character.PlayerManager.Instance;
            var hostPlayer = playerManager.GetHostPlayer();
            if(hostPlayer != null)
            {
                var config = Metadata.MetadataManager.Instance.GetConfig <Metadata.ClientConfig>(false);
                if (config != null)
                {
                    Vector3 dropBonePosition = hostPlayer.GetBonePosition(config.dropBoneName);
                    Vector3 playerPosition = hostPlayer.GetPosition(UnityEngine.Space.World);
                    float dy = dropBonePosition.y - playerPosition.y;
                    if (dy > 0)
                    {
                        _h = dy;
                    }
                }
            }
            Vector2 sA = new Vector2(_sourceWorldPosition.x, _sourceWorldPosition.z);
            Vector2 sB = new Vector2(_targetWorldPosition.x, _targetWorldPosition.z);
            _d = Vector2.Distance(sA, sB);
            // conf and conf2 are infinite when _d is 0 or 1; the branch below replaces both
            // coefficients in those cases.
            float conf = 1 / _d;
            float conf2 = 1 / (_d - 1);
            _a = conf * _h - conf2 * _peak;
            _b = _h * (1 - _d) * conf + _d * _peak * conf2;
            if (_d == 0f || _d == 1f)
            {
                // A straight rise to _h is used when both conditions cannot hold.
                _a = 0f;
                _b = _h * _d;
            }
        }

        public void SetAutoPickGFXPath(string start, string fly, string end)
        {
            _gfx_start_path = start;
            _gfx_fly_path = fly;
            _gfx_end_path = end;
        }

        private void _initAutoPickGFX(ref GFX gfx, string path)
        {
            // A model set again by SetModel keeps the effects already made for the first one.
            if (gfx != null)
                return;
            // The effect starts at the drop's world transform and is then attached under the
            // offset node, so it follows the model offset afterwards.
            gfx = GFXManager.Instance.CreateGFX();
            gfx.SetPosition(GetPosition(UnityEngine.Space.World));
            gfx.SetRotation(GetRotation(UnityEngine.Space.World), UnityEngine.Space.World);
            gfx.SetScale(GetScale(UnityEngine.Space.Self), UnityEngine.Space.Self);
            GFXManager.Instance.LoadGFX(gfx, path);
            _modelOffset.AttachChild(gfx);
        }

        /// <summary>
        /// Runs when either the drop arc or the auto-pick ends. The ON_DROP sound name is cached
        /// per resource key only when a matching component is found, and the last match wins. The
        /// sound plays only when drop sound is enabled.
        /// </summary>
        protected virtual void _OnAnimationOver()
        {
            if (_model != null)
            {
                String audioName = string.Empty;
                // 为了解决新手引导需求，需要缓存模型对象上面的audioName
                // 如果模型路径相同，则不再取audioName, 而是从字典中读取
                if (_s_audios.ContainsKey(_model.ResourceInstanceKey))
                {
                    audioName = _s_audios[_model.ResourceInstanceKey];
                }
                else
                {
                    var UnityAsset = _model.ResourceObject;
                    if (UnityAsset != null)
                    {
                        var soundComponents = UnityAsset.GetComponents<UIPlaySoundEx>();
                        if (soundComponents != null)
                        {
                            for (int i = 0; i < soundComponents.Length; ++i)
                            {
                                var item = soundComponents[i];
                                if (item != null && item.trigger == UIPlaySoundEx.Trigger.ON_DROP)
                                {
                                    audioName = item.audioName;
                                    _s_audios[_model.ResourceInstanceKey] = audioName;
                                }
                            }
                        }
                    }
                }
                if(_enableDropSound)
                AudioEngine.Play2DSound(audioName);
            }
        }

        /// <summary>
        /// Uses the same lookup as _OnAnimationOver, but for ON_PICKUP and with its own cache.
        /// Nothing plays while the model has not been created.
        /// </summary>
        public void OnPickedUp()
        {
            if (_model != null)
            {
                String audioName = string.Empty;
                // 为了解决新手引导需求，需要缓存模型对象上面的audioName
                // 如果模型路径相同，则不再取audioName, 而是从字典中读取
                if (_s_picked_up_audios.ContainsKey(_model.ResourceInstanceKey))
                {
                    audioName = _s_picked_up_audios[_model.ResourceInstanceKey];
                }
                else
                {
                    var UnityAsset = _model.ResourceObject;
                    if (UnityAsset != null)
                    {
                        var soundComponents = UnityAsset.GetComponents<UIPlaySoundEx>();
                        if (soundComponents != null)
                        {
                            for (int i = 0; i < soundComponents.Length; ++i)
                            {
                                var item = soundComponents[i];
                                if (item != null && item.trigger == UIPlaySoundEx.Trigger.ON_PICKUP)
                                {
                                    audioName = item.audioName;
                                    _s_picked_up_audios[_model.ResourceInstanceKey] = audioName;
                                }
                            }
                        }
                    }
                }
                if(_enablePickSound)
                AudioEngine.Play2DSound(audioName);
            }
        }

        protected virtual void _HideModel()
        {
            if (_model != null)
            {
                _model.Active = false;
            }
        }

        public bool AutoPicked { get { return _autoPicked; } }
        public bool AutoPicking { get { return _autoPickAniOver == false; } }

        private static readonly UnityEngine.Bounds _emptyBounds = new UnityEngine.Bounds();

        public static float canPickTime = 1f; //1秒之内的物体不能被捡取
        public static float v = 18f;//向上的速度
        public static float g = -70f;//重力加速度
        /// <summary>
        /// t equals 2v / -g, the time the arc returns to source height, so horizontal motion
        /// finishes just as a level drop lands.
        /// </summary>
        public static float t = 0.514286f; //掉落位置高降低曲线的制作周期

        private Vector3 _sourceWorldPosition;
        private Vector3 _targetWorldPosition;
        private Vector3 _tempWorldPosition;
        private bool _autoPickAniOver;
        private bool _autoPicked;
        private float _autoPickTime;
        private float _a;
        private float _b;
        private float _d;
        private float _h;
        private float _peak;
        /// <summary>
        /// Phase boundaries in _autoPickTime units, which advance by _speed per second of Tick
        /// time.
        /// </summary>
        private float _t1;
        private float _t2;
        private float _t3;
        private float _speed;
        
        private string _gfx_start_path;
        private string _gfx_fly_path;
        private string _gfx_end_path;

        // 缓存模型对象上面的音频名字
        static Dictionary<string,string> _s_audios = new Dictionary<string,string>();
        static Dictionary<string,string> _s_picked_up_audios = new Dictionary<string, string>();

        readonly int _dropID;
        readonly int _droppedItemID;
        readonly int _itemID;
        readonly int _itemCount;
        readonly long _money;
        readonly int _moneyLevel;
        TransformObject _modelOffset;
        Model _model;
        GFX _gfx_start;
        GFX _gfx_fly;
        GFX _gfx_end;

        float _time;
        bool _animationOver;
        bool _enableHonrizontalMotion;
        float _delay;
        string _path;
        // > 一个，保证性能
        static int _frame = 0;
        static int _counter = 0;
        const int _max_counter = 2;
        private bool _enableDropSound = false;
        private bool _enablePickSound = false;
    }
}
