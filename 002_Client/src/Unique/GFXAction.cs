/*
 * Plays one configured effect action against a model. Play copies the action's keyframe lists into
 * queues, one per kind, and each Tick advances a shared timer by Speed times the frame delta and
 * handles every queued keyframe whose time has come. Each particle effect is created once per
 * keyframe and cached in _gfxDict, so later plays reuse it. Sound, touch-sense and screen-effect
 * keyframes go to the model, TouchSensePlayer and ScreenEffectManager. Stop empties the queues,
 * stops the cached effects and pops any screen-effect parameters it pushed, and Destroy also drops
 * the model and destroys the cached effects.
 */
using System.Collections.Generic;
using UnityEngine;

using Unique.Collections;

namespace Unique
{

public class GFXAction
{
	//-----构造-----

	public GFXAction( GFXActionData data, Model model )
	{
		_data = data;
		_model = model;
		// The timer's limit is the action's EffectiveTime, and Tick stops the action when Increase
		// returns true.
		_effectiveTimer = new Counter( _data.EffectiveTime );
		_isPlaying = false;

		Speed = 1.0f;

		// Starts with empty queues and an empty effect cache.
		_Rebuild();
	}

	public void Destroy()
	{
		Stop();

		_model = null;

		_ResetKeyFrames();

		// Unlike Stop, this destroys the cached effects and empties the cache instead of only
		// stopping them.
		_RemoveAllGFX();
	}

	//-----属性-----

	public string Name
	{
		get { return _data.Name; }
	}

	public string ActionName
	{
		get { return _data.ActionName; }
	}

	public float EffectiveTime
	{
		get { return _data.EffectiveTime; }
	}

	public bool Loop
	{
		get { return _data.Loop; }
	}

	//-----方法-----
	public void Tick( float deltaTime )
	{
		if ( IsPlaying() )
		{
			// The speed is captured here because Stop resets Speed to 1, and a looping restart
			// below must keep the old value.
			float speed = Speed;
			// Speed scales the timer: with Speed 2 and a delta of 0.016, the timer advances 0.032.
			if ( _effectiveTimer.Increase( speed * deltaTime ) )
			{
				//时间已经到了
				Stop();
			}

			if ( Loop )
			{
				// Play changes nothing but the stored relationship while the action is playing, so
				// this restarts a looping action only in the tick where Stop has just ended it.
				Play( relationShip, speed );
			}

			// Play can leave the action stopped, so keyframe processing and the blur and invert
			// ticks run only while it is still playing.
			if ( IsPlaying() )
			{
				_ProcessKeyFrames();
				_TickRadialBlur( _previousRadialBlurKeyFrame, _nextRadialBlurKeyFrame );
				_TickInvertColor( _previousInvertColorKeyFrame, _nextInvertColorKeyFrame );
			}
		}

		// Cached effects keep ticking after the action stops, so effects already spawned can run
		// on, and each is hidden once IsDisapper returns true.
		_TickGFX( Speed * deltaTime );
	}

	public void Play( Relationship relation, float speed = 1.0f, float fadeLength = 0.1f, float startTime = 0.0f, bool playSFX = true )
	{
		// The relationship is stored even when already playing, and it decides below which
		// keyframe kinds get queued.
		relationShip = relation;

		if ( !IsPlaying() )
		{
			_isPlaying = true;
			_playSFX = playSFX;

			Speed = speed;

			_effectiveTimer.Reset();
			// A non-zero startTime skips ahead: with startTime 0.3, keyframes at 0 and 0.2 are all
			// fired by the _ProcessKeyFrames call at the end of this method.
			_effectiveTimer.Increase( startTime );

			_prepareGFXKeyFrames.Clear();
			for ( int i = 0; i < _data.GFXKeyFrames.Count; ++i )
			{
				_prepareGFXKeyFrames.PushBack( _data.GFXKeyFrames[i] );
			}

			if ( _playSFX )
			{
				_prepareSFXKeyFrames.Clear();
				for ( int i = 0; i < _data.SFXKeyFrames.Count; ++i )
				{
					_prepareSFXKeyFrames.PushBack( _data.SFXKeyFrames[i] );
				}
			}
			// Radial blur and invert colour keyframes are queued only for the host player, and
			// touch-sense keyframes only for the host player or an NPC.
			if ( this.relationShip == Relationship.HostPlayer )
			{
				_prepareRadialBlurKeyFrames.Clear();
				for ( int i = 0; i < _data.RadialBlurKeyFrames.Count; ++i )
				{
					_prepareRadialBlurKeyFrames.PushBack( _data.RadialBlurKeyFrames[i] );
				}

				_prepareInvertColorKeyFrames.Clear();
				for ( int i = 0; i < _data.InvertColorKeyFrames.Count; ++i )
				{
					_prepareInvertColorKeyFrames.PushBack( _data.InvertColorKeyFrames[i] );
				}
			}
			if ( relationShip == Relationship.HostPlayer || relationShip == Relationship.NPC )
			{
				_prepareTouchSenseFrames.Clear();
				for ( int i = 0; i < _data.TouchSenseKeyFrames.Count; ++i )
				{
					_prepareTouchSenseFrames.PushBack( _data.TouchSenseKeyFrames[i] );
				}
			}

			// Fires everything already due at the start time, so keyframes at time 0 play in this
			// call rather than on the next Tick.
			_ProcessKeyFrames();
		}
	}

	public void Stop()
	{
		if ( IsPlaying() )
		{
			_isPlaying = false;

			_ResetKeyFrames();

			// Effects are stopped, not destroyed, so the next Play reuses them from _gfxDict.
			_StopAllGFX();
			_StopAllPFX();
		}
	}

	public bool IsPlaying()
	{
		return _isPlaying;
	}

	/// <summary>
	/// Drains each queue from the front while the front keyframe is due, so each keyframe fires at
	/// most once per play. The queues must be in ascending time order, because a later frame at the
	/// front holds back any earlier one behind it. For frames at 0, 0.5 and 1.0 with the timer at
	/// 0.6, the first two fire and the third stays queued.
	/// </summary>
	private void _ProcessKeyFrames()
	{
		float currentTime = _effectiveTimer.Current;

		_currentGFXKeyFrames.Clear();
		while ( true )
		{
			if ( _prepareGFXKeyFrames.Count == 0 )
				break;

			GFXKeyFrame keyFrame = _prepareGFXKeyFrames.Front() as GFXKeyFrame;
			if ( keyFrame.StartTime > currentTime )
				break;

			_prepareGFXKeyFrames.PopFront();

			_currentGFXKeyFrames.PushBack( keyFrame );
		}

		if ( _currentGFXKeyFrames.Count > 0 )
		{
			while ( _currentGFXKeyFrames.Count > 0 )
			{
				GFXKeyFrame keyFrame = _currentGFXKeyFrames.PopFront() as GFXKeyFrame;
				_PlayGFX( keyFrame );
			}
		}

		//SFX
		if ( _playSFX )
		{
			_currentSFXKeyFrames.Clear();
			while ( true )
			{
				if ( _prepareSFXKeyFrames.Count == 0 )
					break;

				SFXKeyFrame keyFrame = _prepareSFXKeyFrames.Front() as SFXKeyFrame;
				if ( keyFrame.StartTime > currentTime )
					break;

				_prepareSFXKeyFrames.PopFront();

				_currentSFXKeyFrames.PushBack( keyFrame );
			}

			if ( _currentSFXKeyFrames.Count > 0 )
			{
				while ( _currentSFXKeyFrames.Count > 0 )
				{
					SFXKeyFrame keyFrame = _currentSFXKeyFrames.PopFront() as SFXKeyFrame;
					_PlaySFX( keyFrame );
				}
			}
		}

		//RadialBlurKeyFrame
		_nextRadialBlurKeyFrame = null;
		// Due radial blur frames are applied in order, and each one becomes the previous frame.
		// The first frame still in the future becomes the next frame that Tick passes to
		// _TickRadialBlur, and it stays null when none remain.
		while ( true )
		{
			if ( _prepareRadialBlurKeyFrames.Count == 0 )
				break;

			RadialBlurKeyFrame keyFrame = _prepareRadialBlurKeyFrames.Front() as RadialBlurKeyFrame;
			if ( keyFrame.Time > currentTime )
			{
				_nextRadialBlurKeyFrame = keyFrame;
				break;
			}

			_TickRadialBlur( this._previousRadialBlurKeyFrame, keyFrame );
			this._previousRadialBlurKeyFrame = keyFrame;

			_prepareRadialBlurKeyFrames.PopFront();
		}

		//InvertColorKeyFrame
		_nextInvertColorKeyFrame = null;
		while ( true )
		{
			if ( _prepareInvertColorKeyFrames.Count == 0 )
				break;

			InvertColorKeyFrame keyFrame = _prepareInvertColorKeyFrames.Front() as InvertColorKeyFrame;
			if ( keyFrame.Time > currentTime )
			{
				_nextInvertColorKeyFrame = keyFrame;
				break;
			}

			_TickInvertColor( _nextInvertColorKeyFrame, keyFrame );
			this._previousInvertColorKeyFrame = keyFrame;

			_prepareInvertColorKeyFrames.PopFront();
		}

		//TouchSenseKeyFrame
		_currentTouchSenseFrames.Clear();
		while ( true )
		{
			if ( _prepareTouchSenseFrames.Count == 0 )
				break;

			TouchSenseKeyFrame keyFrame = _prepareTouchSenseFrames.Front() as TouchSenseKeyFrame;
			if ( keyFrame.StartTime > currentTime )
				break;

			_prepareTouchSenseFrames.PopFront();
			_currentTouchSenseFrames.PushBack( keyFrame );
		}

		if ( _currentTouchSenseFrames.Count > 0 )
		{
			while ( _currentTouchSenseFrames.Count > 0 )
			{
				TouchSenseKeyFrame keyFrame = _currentTouchSenseFrames.PopFront() as TouchSenseKeyFrame;
				_PlayTouchSense( keyFrame );
			}
		}
	}

	private void _PlayGFX( GFXKeyFrame keyFrame )
	{
		// A null or empty GFXPath makes the keyframe do nothing.
		if ( !string.IsNullOrEmpty( keyFrame.GFXPath ) )
		{
			GFX gfx = null;
			if ( !_gfxDict.TryGetValue( keyFrame, out gfx ) )
			{
				gfx = new GFX();
				gfx.TargetModel = _model;
				// A looping action gives the effect float.MaxValue as its life time; otherwise its
				// life is the keyframe's EffectiveTime.
				gfx.LifeTime = ( Loop ? float.MaxValue : keyFrame.EffectiveTime );
				gfx.DisapperTime = keyFrame.DisapperTime;
				GFXManager.Instance.LoadGFX( gfx, keyFrame.GFXPath );
				_gfxDict.Add( keyFrame, gfx );
			}
			else
			{
				// A visible cached effect is restarted: ResetCreator for a looping action,
				// otherwise Visible is switched off and back on.
				if ( gfx.Visible )
				{
					if ( Loop )
					{
						gfx.ResetCreator();
					}
					else
					{
						gfx.Visible = false;
						gfx.Visible = true;
					}
				}
				else
				{
					gfx.Visible = true;
				}
			}

			if ( _model != null )
			{
				if ( !string.IsNullOrEmpty( keyFrame.GFXAttachBone ) &&
				    _model.HasBone( keyFrame.GFXAttachBone ) )
				{
					// When the model has the named bone, the effect is attached to it and the
					// keyframe transform is set in local space.
					_model.AttachChildToBone( gfx, keyFrame.GFXAttachBone );

					gfx.SetPosition( keyFrame.Position, Space.Self );
					gfx.SetRotation( keyFrame.Rotation, Space.Self );
					gfx.SetScale( keyFrame.Scale, Space.Self );
				}
				else
				{
					// Without a usable bone, the offset is rotated by the model: a model at
					// (10,0,0) turned 90 degrees about Y, with a keyframe position of (0,0,1),
					// places the effect at (11,0,0).
					Vector3 position = _model.GetPosition() + _model.GetRotation() * keyFrame.Position;
					gfx.SetPosition( position );

					Quaternion rotation = _model.GetRotation() * keyFrame.Rotation;
					gfx.SetRotation( rotation );
					gfx.SetScale( keyFrame.Scale, Space.Self );
				}
			}
			else
			{
				// With no model, the keyframe transform is passed to the effect unchanged.
				gfx.SetPosition( keyFrame.Position );
				gfx.SetRotation( keyFrame.Rotation );
				gfx.SetScale( keyFrame.Scale, Space.Self );
			}

			gfx.Play();
		}
	}

	private void _PlayTouchSense( TouchSenseKeyFrame keyFrame )
	{
		TouchSensePlayer.Play( keyFrame.Index );
	}

	private void _PlaySFX( SFXKeyFrame keyFrame )
	{
		if ( _model != null )
		{
			_model.PlaySFX( keyFrame.EventName );
		}
	}

	private void _TickGFX( float deltaTime )
	{
		foreach ( KeyValuePair<GFXKeyFrame, GFX> item in _gfxDict )
		{
			GFX gfx = item.Value;
			gfx.Tick( deltaTime );
			if ( gfx.IsDisapper() )
			{
				gfx.Visible = false;
			}
		}
	}

	private void _TickRadialBlur( RadialBlurKeyFrame previousKeyFrame, RadialBlurKeyFrame nextKeyFrame )
	{
		// Nothing is applied until at least one radial blur frame has become due.
		if ( previousKeyFrame == null ) { return; }

		// With no later frame, the last due frame is copied; otherwise both frames and the current
		// timer value go to Lerp, and the result lands in _currentRadialBlurKeyFrame.
		if ( nextKeyFrame == null )
		{
			RadialBlurKeyFrame.Copy( _currentRadialBlurKeyFrame, previousKeyFrame );
		}
		else
		{
			RadialBlurKeyFrame.Lerp( _currentRadialBlurKeyFrame, previousKeyFrame, nextKeyFrame, _effectiveTimer.Current );
		}

		// The flag makes the parameters get pushed once per play, and _StopAllPFX pops them only
		// when it is set, so pushes and pops stay paired.
		if ( !_needResetRadialBlur )
		{
			_needResetRadialBlur = true;
			ScreenEffectManager.Instance.PushEffectParams( "RadialBlur" );
		}

		// The result is applied at the model's position and rotation, and not at all when there is
		// no model.
		if ( _model != null )
		{
			_currentRadialBlurKeyFrame.Apply( _model.GetPosition(), _model.GetRotation() );
		}
	}

	private void _TickInvertColor( InvertColorKeyFrame previousKeyFrame, InvertColorKeyFrame nextKeyFrame )
	{
		if ( previousKeyFrame == null ) { return; }

		if ( nextKeyFrame == null )
		{
			InvertColorKeyFrame.Copy( _currentInvertColorKeyFrame, previousKeyFrame );
		}
		else
		{
			InvertColorKeyFrame.Lerp( _currentInvertColorKeyFrame, previousKeyFrame, nextKeyFrame, _effectiveTimer.Current );
		}

		// Same push-once pairing as for radial blur.
		if ( !_needResetInvertColor )
		{
			_needResetInvertColor = true;
			ScreenEffectManager.Instance.PushEffectParams( "InvertColor" );
		}

		if ( _model != null )
		{
			_currentInvertColorKeyFrame.Apply();
		}
	}

	private void _Rebuild()
	{
		_ResetKeyFrames();
		_RemoveAllGFX();
	}

	private void _ResetKeyFrames()
	{
		_effectiveTimer.Exceed();
		Speed = 1.0f;

		_prepareGFXKeyFrames.Clear();
		_currentGFXKeyFrames.Clear();

		_prepareSFXKeyFrames.Clear();
		_currentSFXKeyFrames.Clear();
	}

	private void _StopAllGFX()
	{
		foreach ( KeyValuePair<GFXKeyFrame, GFX> item in _gfxDict )
		{
			item.Value.Stop();
		}
	}

	private void _StopAllPFX()
	{
		// Clearing the previous and next frames means a later play's blur tick does nothing until
		// a new frame is due.
		if ( _needResetRadialBlur )
		{
			_needResetRadialBlur = false;
			_previousRadialBlurKeyFrame = null;
			_nextRadialBlurKeyFrame = null;
			ScreenEffectManager.Instance.PopEffectParams( "RadialBlur" );
		}

		if ( _needResetInvertColor )
		{
			_needResetInvertColor = false;
			_previousInvertColorKeyFrame = null;
			_nextInvertColorKeyFrame = null;
			ScreenEffectManager.Instance.PopEffectParams( "InvertColor" );
		}
	}

	/// <summary>
	/// Destroys the cached effects without stopping the action, so the next due GFX keyframe
	/// creates a fresh effect.
	/// </summary>
	public void RemoveAllGFX()
	{
		_RemoveAllGFX();
	}

	private void _RemoveAllGFX()
	{
		foreach ( KeyValuePair<GFXKeyFrame, GFX> item in _gfxDict )
		{
			item.Value.Destroy();
		}

		_gfxDict.Clear();
	}

	//-----Params-----
	private GFXActionData _data;
	private Model _model;
	/// <summary>
	/// Its Current value drives every keyframe scan and every blend.
	/// </summary>
	private Counter _effectiveTimer;
	private bool _isPlaying;
	private bool _playSFX = true;
	/// <summary>
	/// The prepare queues hold the keyframes still to fire, and the current queues are scratch
	/// space within one scan.
	/// </summary>
	private Deque _prepareGFXKeyFrames = new Deque();
	private Deque _currentGFXKeyFrames = new Deque();

	private Deque _prepareSFXKeyFrames = new Deque();
	private Deque _currentSFXKeyFrames = new Deque();
	private Deque _prepareRadialBlurKeyFrames = new Deque();
	private RadialBlurKeyFrame _previousRadialBlurKeyFrame = null;
	private RadialBlurKeyFrame _nextRadialBlurKeyFrame = null;
	/// <summary>
	/// Output reused across ticks, written by Copy and Lerp.
	/// </summary>
	private RadialBlurKeyFrame _currentRadialBlurKeyFrame = new RadialBlurKeyFrame();
	private bool _needResetRadialBlur;

	private Deque _prepareInvertColorKeyFrames = new Deque();
	private InvertColorKeyFrame _previousInvertColorKeyFrame = null;
	private InvertColorKeyFrame _nextInvertColorKeyFrame = null;
	private InvertColorKeyFrame _currentInvertColorKeyFrame = new InvertColorKeyFrame();
	private bool _needResetInvertColor;

	private Deque _prepareTouchSenseFrames =  new Deque();
	private Deque _currentTouchSenseFrames =  new Deque();

    public float Speed { get; set; }
	/// <summary>
	/// Keyed by keyframe object, so each GFX keyframe maps to one effect instance.
	/// </summary>
	public Dictionary<GFXKeyFrame, GFX> _gfxDict = new Dictionary<GFXKeyFrame, GFX>();

	/// <summary>
	/// Set by every Play call and passed again when Tick restarts a looping action.
	/// </summary>
	private Relationship relationShip;
}
}
