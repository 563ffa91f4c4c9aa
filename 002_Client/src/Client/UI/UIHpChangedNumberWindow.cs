/*
 * Holds the floating-number constants and the pooled UIHpChangedNumber that animates one number.
 * LoadConstants fills the static fields from metadata once, and UIHpChangedNumber sizes its sprite
 * array from maxBufferSize. ShowHpValue gives a number its characters and position, ShowLarger can
 * enlarge it, and each Tick moves it through grow, settle, and fade-and-rise phases, plus a longer
 * fade for enlarged numbers. At the end it marks itself dead for the controller to recycle.
 * Show2DNumber centres the characters in the sprite array and hides the unused sprites.
 */
using System;
using UnityEngine;
using Metadata;
using System.Collections.Generic;
using Client.UI.Controller;
using Unique;
using Unique.UIEngine;

namespace Client.UI
{
    /// <summary>
    /// Static settings whose initializer values are only defaults, replaced on the first
    /// LoadConstants call.
    /// </summary>
    public struct UIHpChangedConstants
    {
        public static int maxBufferSize;
        public static long maxNumber;
        public static float normalSize;
        public static float critialSize = 2f;
        public static float blockSize = 1.2f;
        public static float phase1SizeCoeff;
        public static float phase2SizeCoeff;
        public static float phase1Time;
        public static float phase2Time;
        public static float phase3Time;
        public static float phase3MoveSpeed;
        public static int maxUICount;
        public static int petNumberBase = 35;
        public static int criticalNumberBase = 16;
        public static int normalNumberBase;
        public static int healNumberBase;
        public static int block = 34;
        public static int critical = 33;
        public static int petCritical = 52;
        public static int localeIndex;
        public static int dotIndex = 10;
        public static float hugeDamageSize = 2f;
        public static long minValueOfHugeNum = 1000;
        public static int discardFrontCount = 10;
        public static float maxShowTime = 5f;
        public static float recountTime = 10f;
        public static float reduceRate = 0.03f;

        /// <summary>
        /// Loads only once: maxBufferSize is zero before the first load and at least 1 after it, so
        /// later calls return at once.
        /// </summary>
        public static void LoadConstants()
        {
            if (maxBufferSize != 0)
                return;

            UIHpChangedNumberConfig config = MetadataManager.Instance.GetConfig<UIHpChangedNumberConfig>(false);

            petNumberBase = config.petNumberBase;
            criticalNumberBase = config.criticalNumberBase;
            normalNumberBase = config.normalNumberBase;
            healNumberBase = config.healNumberBase;
            block = config.block;
            critical = config.critical;
            petCritical = config.petCritical;
            localeIndex = config.localeIndex;
            dotIndex = config.dotIndex;
            hugeDamageSize = config.hugeDamageSpriteScale;
            minValueOfHugeNum = config.minValueOfHugeNum;
            discardFrontCount = config.discardFrontCount;
            maxShowTime = config.maxShowTime;
            recountTime = config.recountTime;
            reduceRate = config.reduceRate;
            normalSize = config.normalDamageSpriteScale;
            critialSize = config.criticalDamageSpriteScale;
            blockSize = config.blockSpriteScale;
            phase1SizeCoeff = config.phase1SizeCoeff;
            phase2SizeCoeff = config.phase2SizeCoeff;
            phase1Time = config.phase1Time;
            phase2Time = config.phase2Time;
            phase3Time = config.phase3Time;
            phase3MoveSpeed = config.phase3MoveSpeed;

            // Clamped to 1 so the load guard above still works when the config gives zero.
            maxBufferSize = Mathf.Max(1, config.maxBufferSize);
            maxNumber = 9;
            maxUICount = config.maxUICount;

            // maxNumber becomes maxBufferSize nines, e.g. 999 for a buffer of 3.
            for (int i = 1; i < maxBufferSize; i++)
            {
                maxNumber = maxNumber * 10 + 9;
            }
        }
    }

    public class UIHpChangedNumber : UIWindowBase, IDisposable, IPoolItem
    {
        private int _currentPhase;
        private float _largeLastTime;
        private float _phase1to2DeltaTime;
        private float _phase2to3DeltaTime;
        private float _phase3Time;
        private float _phase2Time;
        private float _phase1Time;
        private float _phase2Size;
        private float _phase1Size;
        private float _size;
        private float _currentZ;
        private float _startTime;
        private UI2DSpriteEx[] _sp_num;
        private Transform _num_root;
        private Vector3 _originalPosition;
        private float _directionX;
        private float _directionY;

        public UIHpChangedNumber() { }
        /// <summary>
        /// Builds a sprite array of maxBufferSize entries: the named layout sprites first, then
        /// clones of the last named sprite under the same parent for the rest.
        /// </summary>
        protected override void _InitialiseImpl()
        {
            int spNameCount = Client.UI.Window.UIHpChangedNumberWindow.Layout.SpriteObjectNames.Length;

            int dynamicCount = UIHpChangedConstants.maxBufferSize - spNameCount;
            this._sp_num = new UI2DSpriteEx[spNameCount + dynamicCount];

            // 创建字符
            for (int i = 0; i < spNameCount; i++)
            {
                this._sp_num[i] = this._GetControlByResourceID<UI2DSpriteEx>(Client.UI.Window.UIHpChangedNumberWindow.Layout.SpriteObjectNames[i]);
            }

            UI2DSpriteEx template = this._sp_num[spNameCount - 1];
            for (int i = spNameCount; i < spNameCount + dynamicCount; i++)
            {
                // Clones start at x = 88 and step by 22, e.g. the second at 110; Show2DNumber
                // repositions the shown sprites anyway.
                this._sp_num[i] = GameObject.Instantiate(template);
                this._sp_num[i].gameObject.transform.parent = template.transform.parent;
                this._sp_num[i].gameObject.transform.localPosition = new Vector3(66 + (i - spNameCount + 1) * 22, 0, 0);
                this._sp_num[i].gameObject.transform.localScale = Vector3.one;
                this._sp_num[i].gameObject.name = "ContinueObject" + i;
            }

            this._num_root = this._GetControlByResourceID<Transform>(Client.UI.Window.UIHpChangedNumberWindow.Layout.AnimationRoot);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
            GameObject.Destroy(this.gameObject);
        }

        /// <summary>
        /// Derives the phase 1 and phase 2 target scales from _size and applies _size right away;
        /// e.g. size 2 with phase1SizeCoeff 1.5 gives a phase 1 target of 3.
        /// </summary>
        private void _CalcSize()
        {
            this._phase1Size = this._size * UIHpChangedConstants.phase1SizeCoeff;
            this._phase2Size = this._size * UIHpChangedConstants.phase2SizeCoeff;
            this._num_root.localScale = new Vector3(this._size, this._size, this._size);
        }
        /// <summary>
        /// Resets every animation field, so a pooled object starts fresh. Characters come from
        /// indices starting at startIndex, and the world position is kept and projected again on
        /// each Tick.
        /// </summary>
        public void ShowHpValue(int[] indices, int startIndex, Vector3 positon, float size, Color color)
        {
            Show2DNumber.Show(indices, startIndex, this._sp_num);

            this._currentZ = 0f;
            this._originalPosition = positon;
            this._AdjustPosition();

            // Tick measures every phase from this time, including _largeLastTime, which is
            // therefore a total time since start rather than a duration after phase 3.
            this._startTime = Time.time;
            this._largeLastTime = 0;

            this._size = size;

            this._phase1Time = UIHpChangedConstants.phase1Time;
            this._phase2Time = UIHpChangedConstants.phase2Time;
            this._phase3Time = UIHpChangedConstants.phase3Time;

            this._phase1to2DeltaTime = this._phase2Time - this._phase1Time;
            this._phase2to3DeltaTime = this._phase3Time - this._phase2Time;

            this._CalcSize();

            this._num_root.localPosition = Vector3.zero;

            for (int i = 0; i != this._sp_num.Length; i++)
            {
                this._sp_num[i].alpha = 1f;
                this._sp_num[i].color = color;
            }

            // The direction always ends as (0, 1) with magnitude 1, so numbers rise straight up.
            float magnitude = 0f;
            while (magnitude < 0.001f)
            {
                this._directionX = 0f;
                this._directionY = 1f;
                magnitude = Mathf.Abs(this._directionX) + Mathf.Abs(this._directionY);
            }
            this._directionX /= magnitude;
            this._directionY /= magnitude;
        }

        /// <summary>
        /// Enlarges a number already showing and keeps its start time, so the large fade runs from
        /// phase3Time until lastTime since start; the z of -10 is applied to its position from
        /// phase 3 on.
        /// </summary>
        public void ShowLarger(float lastTime, float size, Color color)
        {
            this._largeLastTime = lastTime;
            this.IsLarge = true;
            this._size = size;

            this._currentZ = -10f;

            this._CalcSize();

            for (int i = 0; i != this._sp_num.Length; i++)
            {
                this._sp_num[i].color = color;
            }
        }

        /// <summary>
        /// Pool hook: clears the phase and flags so a reused number is not seen as dead or large.
        /// </summary>
        public void OnPreRecycle()
        {
            this._currentPhase = 0;
            this.IsDead = false;
            this.IsLarge = false;
        }

        public bool IsDead { get; private set; }
        public bool IsLarge { get; private set; }

        /// <summary>
        /// Picks the phase by time since start. Before phase1Time the scale moves from _size to the
        /// phase 1 target within 0.1 s, and until phase2Time it eases to the phase 2 target. Until
        /// phase3Time the number fades (unless large) and rises by up to phase3MoveSpeed. An
        /// enlarged number then fades further until _largeLastTime. Afterwards the end state is
        /// applied once and IsDead is set.
        /// </summary>
        public void Tick()
        {
            this._AdjustPosition();

            float deltaTime = Time.time - this._startTime;
            if (deltaTime < this._phase1Time)
            {
                if (this._currentPhase != 1)
                {
                    this._currentPhase = 1;
                }
                // Lerp clamps its factor, so after 0.1 s the scale stays at the phase 1 target for
                // the rest of the phase.
                float size = Mathf.Lerp(this._size, this._phase1Size, deltaTime / 0.1f);
                this._num_root.localScale = new Vector3(size, size, size);
            }
            else if (deltaTime < this._phase2Time)
            {
                if (this._currentPhase != 2)
                {
                    // Entering a phase first snaps the scale to the previous target, in case a
                    // frame jumped past that phase's end.
                    this._num_root.localScale = new Vector3(this._phase1Size, this._phase1Size, this._phase1Size);
                    this._currentPhase = 2;
                }
                float size = Mathf.Lerp(_phase1Size, _phase2Size, (deltaTime - this._phase1Time) / this._phase1to2DeltaTime);
                this._num_root.localScale = new Vector3(size, size, size);
            }
            else if (deltaTime < this._phase3Time)
            {
                if (this._currentPhase != 3)
                {
                    this._num_root.localScale = new Vector3(this._phase2Size, this._phase2Size, this._phase2Size);
                    this._currentPhase = 3;
                }
                float fadeAlpha = Mathf.Lerp(1f, 0f, (deltaTime - this._phase2Time) / this._phase2to3DeltaTime);
                // An enlarged number keeps full alpha in phase 3 and fades only in the later large
                // phase.
                if (!this.IsLarge)
                {
                    for (int i = 0; i != this._sp_num.Length; i++)
                    {
                        this._sp_num[i].alpha = fadeAlpha;
                    }
                }
                float moveDistance = (1f - fadeAlpha) * UIHpChangedConstants.phase3MoveSpeed;
                this._num_root.localPosition = new Vector3(this._directionX * moveDistance, this._directionY * moveDistance, this._currentZ);
            }
            else if (this.IsLarge && deltaTime < this._largeLastTime)
            {
                float fadeProgress = Mathf.Lerp(0f, 1f, (deltaTime - this._phase3Time) / (this._largeLastTime - this._phase3Time));
                for (int i = 0; i != this._sp_num.Length; i++)
                {
                    this._sp_num[i].alpha = 1f - fadeProgress;
                }
                // Continues from where phase 3 stopped; e.g. fadeProgress 0.5 gives 1.25 times
                // phase3MoveSpeed.
                float moveDistance = UIHpChangedConstants.phase3MoveSpeed * (fadeProgress * 0.5f + 1);
                this._num_root.localPosition = new Vector3(this._directionX * moveDistance, this._directionY * moveDistance, this._currentZ);
            }
            else if (this._currentPhase != 4)
            {
                if (!this.IsLarge)
                {
                    this._num_root.localScale = new Vector3(this._phase2Size, this._phase2Size, this._phase2Size);
                    this._num_root.localPosition = new Vector3(this._directionX * UIHpChangedConstants.phase3MoveSpeed, this._directionY * UIHpChangedConstants.phase3MoveSpeed, this._currentZ);
                }
                for (int i = 0; i != this._sp_num.Length; i++)
                {
                    this._sp_num[i].alpha = 0f;
                }
                this._currentPhase = 4;
                // IsDead makes the controller's Tick recycle this object; the phase 4 check keeps
                // this block from running twice.
                this.IsLarge = false;
                this.IsDead = true;
            }
        }

        /// <summary>
        /// Projects the world position through the main camera into the UI camera of this object's
        /// layer, so the number follows the unit as the view moves; does nothing if either camera
        /// is missing.
        /// </summary>
        private void _AdjustPosition()
        {
            if (Camera.main != null && UICameraManager.Instance != null)
            {
                Vector3 screenSpace = Camera.main.WorldToScreenPoint(this._originalPosition);
                Camera uiCamera = UICameraManager.Instance.GetUICamera((UILayer)this.gameObject.layer);
                this._transform.position = uiCamera.ScreenToWorldPoint(new Vector3(screenSpace.x, screenSpace.y, 0));
            }
        }
    }

    static internal class Show2DNumber
    {
        /// <summary>
        /// One flag per sprite marking which ones got a character; filled and cleared within each
        /// Show call.
        /// </summary>
        private static List<bool> stateList = new List<bool>(128);

        public static void Show(int[] indices, int startIndex, UI2DSpriteEx[] spriteObjs)
        {
            if (indices == null || spriteObjs == null)
                return;

            // Centres the characters: 8 sprites and 3 characters skip (8 - 3) / 2 = 2 and use
            // sprites 2 to 4; a negative result is clamped to 0.
            int skipNum = (spriteObjs.Length - (indices.Length - startIndex)) / 2;
            if (skipNum < 0)
                skipNum = 0;

            for (int i = 0; i < spriteObjs.Length; i++)
                Show2DNumber.stateList.Add(false);

            for (int i = skipNum; i < spriteObjs.Length && startIndex < indices.Length; i++, startIndex++)
            {
                spriteObjs[i].ChangeSprite(indices[startIndex]);
                spriteObjs[i].MakePixelPerfect();
                if (i > 0)
                {
                    var position = spriteObjs[i].transform.localPosition;
                    // Places each sprite after its left neighbour by half of both widths, using
                    // the width MakePixelPerfect just set.
                    position.x = spriteObjs[i - 1].transform.localPosition.x + (spriteObjs[i - 1].width + spriteObjs[i].width) / 2f;
                    spriteObjs[i].transform.localPosition = position;
                }
                Show2DNumber.stateList[i] = true;
            }
                
            // Active state is only changed where it differs from the wanted one.
            for (int i = 0; i < spriteObjs.Length; i++ )
            {
                if (!Show2DNumber.stateList[i])
                {
                    if (spriteObjs[i].gameObject.activeSelf)
                        spriteObjs[i].gameObject.SetActive(false);
                }
                else if (!spriteObjs[i].gameObject.activeSelf)
                {
                    spriteObjs[i].gameObject.SetActive(true);
                }
            }
            Show2DNumber.stateList.Clear();
        }
    }


} // namespace Client.UI
