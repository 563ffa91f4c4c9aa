/*
 * Combines three progress bars into one energy bar with a short transition. _bar0 holds the value,
 * and _bar1 and _bar2 act as masks from either end that leave only the span between the old and
 * new value uncovered while the thumb effects show. SetValue starts the transition, and Tick ends
 * it after kAnimationTime by committing the value to _bar0 and resetting the masks. With invert
 * set, stored values are 1 minus the caller's value, and GetValue converts back.
 */
namespace Client.UI.Window
{
	/// <summary>
	/// UIProgressBar的一般玩法。
	/// 
	/// 有些例子玩法做了修改，比如能量条和魔法盾，做成了反向的。
	/// 此类做成工具类，支持反向属性。
	/// 
	/// 动画逻辑不支持ProgressBar增长时的动画：即动画时能量条是从左往右增长。
	/// </summary>
	public class UIEnergyProgressBar
	{
		private const float kAnimationTime = 0.2f;

		public UIEnergyProgressBar (bool invert, UIProgressBar bar0, UIProgressBar bar1, UIProgressBar bar2, params UnityEngine.Transform[] effects)
		{
			// NaN marks that no value has been set yet. A negative _timeLeft means no transition
			// is running.
			_newValue = float.NaN;
			_timeLeft = -1f;
			_effects = effects;
			_bar0 = bar0;
			_bar1 = bar1;
			_bar2 = bar2;
			_invert = invert;
			
			_EnableEffects (false);
			_SetMaskSliders(0f, 1f);
		}

		public void Tick(float deltaTime)
		{
			// The pending value is committed once, when the countdown drops below zero. After that
			// _timeLeft stays negative.
			if (_timeLeft >= 0f) {
				if ((_timeLeft -= deltaTime) < 0f) {
					_UpdateProgress0 ();
				}
			}
		}

		public float GetValue()
		{
			// Returns NaN before the first SetValue. Any comparison against NaN is false.
			return !_invert ? _newValue : 1f - _newValue;
		}

		public void SetValue (float value, bool useAnimator)
		{
			if (_invert) {
				value = 1f - value;
			}

			// The first value is written straight to _bar0 with no transition.
			if (float.IsNaN(_newValue)) {
				_bar0.value = _newValue = value;
				return;
			}

			if (UnityEngine.Mathf.Approximately(_newValue, value)) {
				return;
			}

			_newValue = value;

			// Without animation, the value is committed at once only if no transition is running.
			// Otherwise the running one commits the newest _newValue when it ends.
			if (useAnimator) {
				_SetMaskSliders (_bar0.value, value);
				_EnableEffects (true);
				_timeLeft = kAnimationTime;
			} else if (_timeLeft < 0f) {
				_UpdateProgress0 ();
			}
		}

		private void _UpdateProgress0()
		{
			_bar0.value = _newValue;
			_EnableEffects (false);
			_SetMaskSliders (0f, 1f);
		}

		private void _SetMaskSliders(float oldValue, float newValue)
		{
			if (!_invert) {
				// For example, a non-inverted change from 0.8 to 0.5 sets _bar1 to 0.5 and _bar2
				// to 1 - 0.8 = 0.2. The reset call with (0, 1) sets both masks to 0.
				Unique.UIEngine.ExtendedUIProgressBar.SetValueEx (_bar1, UnityEngine.Mathf.Min (oldValue, newValue));
				Unique.UIEngine.ExtendedUIProgressBar.SetValueEx (_bar2, 1f - UnityEngine.Mathf.Max (oldValue, newValue));
			} else {
				Unique.UIEngine.ExtendedUIProgressBar.SetValueEx (_bar1, 1f - UnityEngine.Mathf.Max (oldValue, newValue));
				Unique.UIEngine.ExtendedUIProgressBar.SetValueEx (_bar2, UnityEngine.Mathf.Min (oldValue, newValue));
			}
		}

		private void _EnableEffects(bool enable)
		{
			foreach (var effect in _effects) {
				Unique.UIEngine.ExtendedTransform.SetActiveEx (effect, enable);
			}
		}
		
		private bool _invert;
		private UnityEngine.Transform[] _effects;
		private UIProgressBar _bar0;
		private UIProgressBar _bar1;
		private UIProgressBar _bar2;

		private float _newValue;
		private float _timeLeft;
	}
}
