/*
 * Offers an enter button for each portal gate near the host player. A Counter throttles Tick so it
 * scans the portal-gate stage units only after the delay passes. A gate whose position lies within
 * its radius of the host player is recorded by ID and shown in the window, and one outside is
 * dropped and hidden. Clicking a shown gate calls DoPortal, which requests the continuous battle
 * for the recorded stage, difficulty and level. Hiding the window clears all records, so the next
 * scan rebuilds them.
 */
using System.Collections.Generic;
using UnityEngine;
using Lua;
using Client;
using Client.UI.Window;
using LuaInterface;
using Metadata;
using Unique;
using Unique.StageUnits;
using Client.Character;
using Client.Stages;
using Unique.UIEngine;

namespace Client.UI.Controller
{
	public class UIPortalGateController : UIController<UIPortalGateWindow,UIPortalGateController>
	{
		/// <summary>
		/// What DoPortal needs to enter the stage, plus the world position the window uses to place
		/// the button.
		/// </summary>
		public struct PortalInfo
		{
			public int id;
			public Vector3 position;
			public int stageID;
			public LevelDifficulty difficulty;
			public int stageLevel;
		}
		
		private Dictionary<int,PortalInfo> _portalInfos;
		/// <summary>
		/// Accumulates frame time in Tick; the scan runs once it exceeds the limit set at
		/// construction (0.5).
		/// </summary>
		private Counter _delay;
		
		protected override string _WindowResource {get {return "_Window/UIPortalGate";}}
		
		public UIPortalGateController()
		{
			_portalInfos = new Dictionary<int, PortalInfo>();
			_delay = new Counter(0.5f);
		}
		
		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
			
			if (_window != null)
			{
				_window.HideAllPortalGate();
			}

			_portalInfos.Clear();
		}
		
		public override void Tick(float deltaTime)
		{
			base.Tick(deltaTime);
			
			// The check runs before this frame's time is added, so the scan happens on the tick
			// after the limit is crossed.
			if (_delay.IsExceed())
			{
				_delay.Reset();
				_CheckPortalGates();
			}
			_delay.Increase(deltaTime);
		}
	
		public void DoPortal(int id)
		{
			// An ID that is not recorded, for example a gate that left range before the click,
			// does nothing.
			if (_portalInfos.ContainsKey(id))
			{
				PortalInfo info = _portalInfos[id];
				Game.Instance.RequestEnterContinuesBattle(info.stageID,info.difficulty,info.stageLevel);
			}
		}
		
		private void _CheckPortalGates()
		{
			HostPlayer player = PlayerManager.Instance.GetHostPlayer();
			
			if (GameStageUnitManager.Instance.HasStageUnits(StageUnitType.PORTAL_GATE))
			{
				StageUnitTable.TypedUnitEnumerator enumerator = GameStageUnitManager.Instance.GetStageUnits(StageUnitType.PORTAL_GATE);
				while (enumerator.MoveNext())
				{
					Client.StageUnits.PortalGate gate = enumerator.Current as Client.StageUnits.PortalGate;
					float sqrDistance = (gate.GetPosition(Space.World) - player.GetPosition(Space.World)).sqrMagnitude;
					// Compares squared lengths to avoid a square root: with Radius 3, the player
					// is inside while the squared distance is below 9.
					if (sqrDistance < gate.Radius * gate.Radius)
					{
						// Adding is idempotent per ID, so standing inside keeps one record instead
						// of re-showing the gate every scan.
						_AddPortalInfo(gate.ID,gate.GetPosition(Space.World),gate.Descriptor.targetStageID,gate.Descriptor.difficulty,gate.Descriptor.level);
					}
					else
					{
						_RemovePortalInfo(gate.ID);
					}
				}
			}
		}
		
		private void _AddPortalInfo(int id,Vector3 position,int stageID,LevelDifficulty difficulty,int stageLevel)
		{
			if (!_portalInfos.ContainsKey(id))
			{
				var template = MetadataManager.Instance.GetTemplate<StageTemplate>(stageID);
				
				// A gate whose target stage has no StageTemplate is never recorded or shown.
				if (template != null)
				{
					PortalInfo info = new PortalInfo();
					info.id = id;
					info.position = position;
					info.stageID = stageID;
					info.difficulty = difficulty;
					info.stageLevel = stageLevel;
					
					_portalInfos[info.id] = info;
					
					if (_window != null)
					{
						_window.ShowPortalGate(info);
					}
				}
			}
		}
		
		private void _RemovePortalInfo(int id)
		{
			// Remove returns false for IDs not recorded, so only gates that were shown get hidden.
			if (_portalInfos.Remove(id))
			{
				if (_window != null)
				{
					_window.HidePortalGate(id);
				}
			}
		}
	}
}
