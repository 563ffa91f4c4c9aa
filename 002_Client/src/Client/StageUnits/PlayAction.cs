/*
 * Plays a named action on the owner's model and completes when it ends. A clip is waited out for
 * its clip length. An animator state is polled until the model reports that state name. With no
 * model it completes at once.
 */
using Unique;
using Metadata;
using UnityEngine;

namespace Client.StageUnits
{
	public class PlayAction : ActionBase<PlayActionDescriptor>
	{
		private bool _animation;
		private float _length;
		private string _targetAnimatorState;
		private Model _model;
		public PlayAction()
		{
			_animation = true;
		}
		
		protected override void _OnStart()
		{
			_model = _owner.GetModel ();
			if (_model != null)
			{
				if (_model.PlayAction (_descriptor.actionName, 1f, 0.2f))
				{
					_length = _model.GetActionClipLength(_descriptor.actionName);
					_animation = true;
				}
				else if (_model.PlayAnimatorState(_descriptor.actionName))
				{
					_animation = false;
					_length = 0;
					_targetAnimatorState = _descriptor.actionName;
				}
			}
			else
			{
				_Complete();
			}
		}
		
		protected override void _Tick(float deltaTime)
		{
			if (_animation)
			{
				// If neither kind could play, _animation keeps its reset value true and _length is
				// 0, so the first tick completes.
				if (_length <= 0) {
					_Complete();
				}
				_length -= deltaTime;
			}
			else
			{
				if (_model.IsAnimatorStateInfoName(_targetAnimatorState))
				{
					_Complete();
				}
			}
		}
		
		protected override void _PrepareRecycle()
		{
			_animation = true;
			_length = 0;
			_targetAnimatorState = null;
			_model = null;
		}
	}
}
