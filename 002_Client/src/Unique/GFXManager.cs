/*
 * Owns every live effect: it ticks each one, destroys those that report they have disappeared, and
 * spreads asset loads over frames. LoadGFX only queues an effect, sorted by LoadPriority. Once per
 * Unity frame, Tick trims the queue to 32 entries and loads two or four from its front.
 */
using System;
using UnityEngine;

using System.Collections.Generic;


using Unique.Web;

namespace Unique
{
	public class GFXManager
	{
		public static readonly GFXManager Instance = new GFXManager();
		private List<GFX> _GFXs = new List<GFX>(64);
		private List<GFX> _removeGFXs = new List<GFX>(64);

		private List<GFX> _delayLoadGFXs = new List<GFX>(64);
		private int _frameCount = 0;
		private int _unimportantEffectCount = 0;

		public static readonly string HitAffix = "skillbeat";
		public static readonly string DieAffix = "_die";

		private GFXManager()
		{
			ParticleRenderQueueRemapper.Reset();
		}
		public GFX CreateGFX()
		{
			GFX gfx = new GFX();
			_GFXs.Add(gfx);
			return gfx;
		}

		public void DestroyGFX(GFX gfx)
		{
			if(gfx != null)
			{
				gfx.Destroy();
				_GFXs.Remove(gfx);
			}
		}

		public void DestroyAllGFX()
		{
			for(int i = 0; i < _GFXs.Count; i++)
			{
				_GFXs[i].Destroy();
			}
			_GFXs.Clear();
			_delayLoadGFXs.Clear();
		}
		public void StopAllGFXAudio()
		{
			for(int i=0;i<_GFXs.Count;i++)
			{
				_GFXs[i].StopSFX();
			}
		}
		public void LoadGFX(GFX gfx, string path)
		{
			if(gfx == null || string.IsNullOrEmpty(path))
			{
				return;
			}

			// At most two hit or death effects are queued between the per-frame resets in Tick; a
			// third request returns without setting Path.
			if(path.Contains(HitAffix) || path.Contains(DieAffix))
			{
				if(_unimportantEffectCount >= 2)
				{
					return;
				}
				else
				{
					++_unimportantEffectCount;
				}
			}

			gfx.Path = path;

			// Lower values sort first, so effects whose start time plus lifetime comes earliest
			// load first.
			gfx.LoadPriority = Time.time + gfx.LifeTime;
			_delayLoadGFXs.Add(gfx);
			_delayLoadGFXs.Sort((lhs, rhs) => { return lhs.LoadPriority < rhs.LoadPriority ? -1 : (lhs.LoadPriority > rhs.LoadPriority ? 1 : 0); });
		}

		public void Tick(float deltaTime)
		{
			_removeGFXs.Clear();
			// Finished effects are collected and removed after the loop so indexes stay valid
			// while iterating.
			for(int i = 0; i < _GFXs.Count; i++)
			{
				GFX gfx = _GFXs[i];
				gfx.Tick(deltaTime);

				if(gfx.IsDisapper())
				{
					gfx.Destroy();
					_removeGFXs.Add(gfx);
				}
			}
			for(int i = 0; i < _removeGFXs.Count; i++)
			{
				_GFXs.Remove(_removeGFXs[i]);
			}
			_removeGFXs.Clear();

			// Tick may run several times in a frame; this frame check makes the queue work happen
			// once per frame.
			if(_frameCount != Time.frameCount)
			{
				_frameCount = Time.frameCount;
				_unimportantEffectCount = 0;

				// 超载情况下强制舍弃较老的数据
				int overloadCount = _delayLoadGFXs.Count - 32;
				if(overloadCount > 0)
				{
					_delayLoadGFXs.RemoveRange(0, overloadCount);
				}

				// 每帧只处理一定量
				int processed = Mathf.Min(_delayLoadGFXs.Count, (_delayLoadGFXs.Count <= 8) ? 2 : 4);
				if(processed > 0)
				{
					for(int i = 0; i < processed; i++)
					{
						GFX gfx = _delayLoadGFXs[i];
						gfx.Load(gfx.Path);
					}
					_delayLoadGFXs.RemoveRange(0, processed);
				}
			}
		}

		public void RemoveFromDelayLoadList(GFX gfx)
		{
			// Path is set only when LoadGFX queues an effect, so effects that were never queued
			// are skipped.
			if(gfx == null || string.IsNullOrEmpty(gfx.Path))
			{
				return;
			}

			_delayLoadGFXs.Remove(gfx);
		}
	}
}
