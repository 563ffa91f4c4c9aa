using System;

namespace Unique
{
	/// <summary>
	/// 计时器：Current从0累加到Total为止，到达Total即为Exceed。
	/// </summary>
	public class Counter
	{
		public Counter(float total)
		{
			_total = total;
		}

		/// <summary>
		/// Adds deltaTime, stopping at Total; returns true once Total is reached.
		/// </summary>
		public bool Increase(float deltaTime)
		{
			_current = Math.Min(_current + deltaTime, _total);
			return IsExceed();
		}

		public void Reset()
		{
			_current = 0f;
		}

		/// <summary>
		/// Jumps to the end.
		/// </summary>
		public void Exceed()
		{
			_current = _total;
		}

		/// <summary>
		/// Sets a new Total and starts again from 0.
		/// </summary>
		public void Redefine(float total)
		{
			_total = total;
			_current = 0f;
		}

		/// <summary>
		/// Sets Total to +infinity; Current is kept.
		/// </summary>
		public void Infinity()
		{
			_total = float.PositiveInfinity;
		}

		public bool IsExceed()
		{
			return _current >= _total;
		}

		public bool IsNotExceed()
		{
			return _current < _total;
		}

		public bool IsZero()
		{
			return _total == 0f;
		}

		public bool IsInfinity()
		{
			return float.IsInfinity(_total);
		}

		/// <summary>
		/// True for a Total above 0 that is finite.
		/// </summary>
		public bool IsPositiveFinity()
		{
			return _total > 0f && !float.IsInfinity(_total);
		}

		public float Current
		{
			get { return _current; }
		}

		public float Total
		{
			get { return _total; }
		}

		public float Remain
		{
			get { return _total - _current; }
		}

		/// <summary>
		/// Current / Total in 0..1; a zero Total counts as done (1), an infinite one as 0.
		/// </summary>
		public float CurrentNormalized
		{
			get
			{
				if (_total <= 0f)
				{
					return 1f;
				}

				if (float.IsInfinity(_total))
				{
					return 0f;
				}

				return Math.Min(Math.Max(_current / _total, 0f), 1f);
			}
		}

		public float RemainNormalized
		{
			get { return 1f - CurrentNormalized; }
		}

		private float _total;
		private float _current;
	}
}
