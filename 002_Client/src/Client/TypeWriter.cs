/*
 * Reveals a label's text one visible character at a time and scrolls it up a line at a time once
 * the text grows past the visible area of its panel. Start runs a coroutine that waits out any
 * pending finish, resets position and text, then starts the typing coroutine. Finish sets _break,
 * which makes the typing loop jump to the full text and hand the final shift to an UpWarditem.
 * Counters cap how many starts and effects may be pending, and the callback gets false when a
 * start is requested and true when typing ends.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Client
{
	[Lua.Wrappable]
	public class TypeWriter : IDisposable
	{
		/// <summary>
		/// Set by Finish; it makes the running effect show all the text and stop, and makes a
		/// queued _Start wait until that effect clears it.
		/// </summary>
		private bool _break;
		//每秒打印的字数
		private int _charsPerSecond = 20;
		//文字向上移动的速度
		private int _upWardPerSpeed = 40;
		//打印的文字
		private string _content;
		private UILabel _label;
		private Transform _transform;
		private Vector3 _originPos;
		/// <summary>
		/// Starts requested but not yet through _Start; Start refuses once this exceeds
		/// _maxStartCount, so at most two can be pending.
		/// </summary>
		private int _curStartCount;
		/// <summary>
		/// Height of one text line in label units, at least 1 so line counts never divide by zero.
		/// </summary>
		private int _perLineHeight;
		private readonly int _maxStartCount = 1;
		/// <summary>
		/// Typing coroutines now running; _Start drops its run once this exceeds
		/// _maxEffectSequenceCount, so at most two run at once.
		/// </summary>
		private int _curEffectSequenceCount;
		private int _maxEffectSequenceCount = 1;
		private Action<bool> _lpfnOnEffectFinish;	//当效果真正开始和结束的时候回调触发

		public TypeWriter(UILabel label, Action<bool> triggerOfFinish = null)
		{
			if (null == label) throw new ArgumentNullException("label");
			_label = label;
			_label.text = string.Empty;
			_label.supportEncoding = true;	//支持encoding，对于text设置的是符号，如下:[xx]:xxx[-];   
			_lpfnOnEffectFinish = triggerOfFinish;

           _transform = label.transform;
            _originPos = _transform.localPosition;

			// The label's parent must carry a UIScrollView; the view is only checked, never
			// stored, and its absence throws.
			var scrollView = (null != _transform && null != _transform.parent)
				? _transform.parent.GetComponent(typeof(UIScrollView)) as UIScrollView
				: null;

			if (null == scrollView)
			{
				throw new ArgumentNullException("SOURCE_TYPEWRITER_SCROLLVIEW");
			}
            
			//initialize every viewable area's height
			_perLineHeight = Math.Max(1, _label.fontSize + _label.spacingY);
		}

		public string Content { get { return _content; } set { _content = value; } }
		public int CharsPerSecond { get { return _charsPerSecond; } set { _charsPerSecond = value; } }
		public int UpWardPerSecond { get { return _upWardPerSpeed; } set { _upWardPerSpeed = value; } }

		public void Dispose()
		{
			_lpfnOnEffectFinish = null;
		}
		//供外部调用
		public void Start()
		{
			if (_curStartCount > _maxStartCount) return;
			_curStartCount++;
			if (null != _lpfnOnEffectFinish) _lpfnOnEffectFinish(false);
			Unique.CoroutineManager.StartCoroutine(_Start());
		}

		public IEnumerator _Start()
		{
			while (_break)
			{
				yield return null;
			}
			_transform.localPosition = _originPos;
			_label.text = string.Empty;
			_curStartCount--;
			// A dropped run has already decremented the start count, and it never calls the finish
			// callback.
			if (_curEffectSequenceCount > _maxEffectSequenceCount) yield break;
			_curEffectSequenceCount++;

			Unique.CoroutineManager.StartCoroutine(_TypeWriterEffect());
		}
		
		public void Finish()
		{
			// Sets _break only while an effect is running, so calling Finish when idle does not
			// hold up a later Start.
			_break = 0 != _curEffectSequenceCount;
		}

		private IEnumerator _TypeWriterEffect()
		{
            // Seconds per character: 20 per second gives 0.05. A negative rate shows the whole
            // text at once and skips the loop.
            float time = 1f / CharsPerSecond;
            float elapsed = 0f;
            int offset = 0;
            int lineNo = 1;
            if (CharsPerSecond < 0)
            {
				_label.text =_content;
                offset = _content.Length;
            }
            while (offset < _content.Length)
            {
                if (false == _break)
                {
                    elapsed += Time.deltaTime;

                    if (elapsed >= time)
                    {
                        elapsed = 0f;
                        // Steps over any NGUI markup at the offset, such as a colour tag, so each
                        // tick adds one visible character instead of typing out tag text.
                        while(NGUIText.ParseSymbol(_content, ref offset)){}
                        offset = Math.Min(offset + 1, _content.Length);
                        _label.text = _content.Substring(0, offset);
                    }
                }
				
				//update effect;
				var height = _label.height;
				// Integer line count from the label height; when it passes lineNo, or on _break,
				// the coroutine yields an UpWarditem to scroll before typing on.
				var curLineCount = height / _perLineHeight;
				if (curLineCount > lineNo || _break)
				{
					lineNo = curLineCount;
					if (_break)
					{
						// Moving offset to the end makes this the last pass of the loop.
						offset = _content.Length;
					}
					yield return new UpWarditem(_transform, _upWardPerSpeed, _content, _break);
				}
				else
				{
					yield return null;	//next frame
				}
            }
			_curEffectSequenceCount--;
			_break = false;
			if (null != _lpfnOnEffectFinish) _lpfnOnEffectFinish(true);
		}
	}

	/// <summary>
	/// Yield instruction whose isYieldable turns true once its scroll coroutine finishes; the
	/// constructor starts that coroutine at once.
	/// </summary>
	public class UpWarditem : IDisposable, Unique.IIsYieldable
	{
		private bool _isDone;
		public UpWarditem(Transform trans, int upWardPerSpeed, string content, bool stop)
		{
			Unique.CoroutineManager.StartCoroutine(_UpWardEffect(trans, upWardPerSpeed, content, stop));
		}

		bool Unique.IIsYieldable.isYieldable
		{
            get
			{
                return _isDone;
			}
		}

		public void Dispose()
		{

		}
		
		IEnumerator _UpWardEffect(Transform trans, int upWardPerSpeed, string content, bool stop)
		{
			var label = (null != trans)
							? trans.GetComponent(typeof(UILabel)) as UILabel
							: null;
			var panel = (trans.parent.GetComponent(typeof(UIPanel)) as UIPanel);
			// Without a label or panel the coroutine ends here, and _isDone stays false.
			if (null == trans || null == label || null == panel)
			{
				yield break;
			}
						
			//if here is a new line
			//initialize every viewable area's height
			var perlineHeight = Math.Max(1, label.fontSize + label.spacingY);
			//initialize last viewable area's line count 
			var lastLineCount = (int)Math.Floor(panel.GetViewSize().y / perlineHeight +.5f);
			var currLineCount = label.height / perlineHeight;
			if (currLineCount > lastLineCount && !stop)
			{
				// Moves the label up by one line height, one unit per step. A step happens at most
				// once per frame and only after 1/upWardPerSpeed seconds; 40 gives 0.025 s per
				// unit.
				var speed = 1f / upWardPerSpeed;
				var target = label.fontSize + label.spacingY;
				var actual = 0f;
				var elapsed = 0f;
				var startPos = trans.localPosition;
				while (actual < target)
				{
					elapsed += Time.deltaTime;

					if (elapsed >= speed)
					{
						elapsed = 0f;
                        actual = Math.Min(actual + 1f, target);
						var endPos = startPos;
						endPos.y += actual;
						trans.localPosition = endPos;
					}
					yield return null;	//next frame
				}
			}

			if (true == stop)
			{
				var curLineNo = currLineCount;
                //如果是运功，打字机没完成，则直接显示所有文本
				label.text = content;
				currLineCount = label.height / perlineHeight;
				// Shifts only by the lines newly pushed past the visible area: with 8 visible, 10
				// lines before and 14 after, that is 6 - 2 = 4 lines, or 96 units with 24-unit
				// lines.
				var danwei = Math.Max(0, currLineCount - lastLineCount) - Math.Max(0, curLineNo - lastLineCount);
				var value = (label.fontSize + label.spacingY) * danwei;
				var startPos = trans.localPosition;
				startPos.y += value;
				trans.localPosition = startPos;
			}
			_isDone = true;
		}
	}
}
