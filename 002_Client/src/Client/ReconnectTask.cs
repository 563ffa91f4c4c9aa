/*
 * Preserves the host player's health, magic and skill cooldowns across a reconnect. _OnStart
 * records these values and subscribes to the player's rebuild event. Once a ReconnectSyncComplete
 * message arrives, each rebuild of the host player restores the saved values and arms a ten-tick
 * countdown, after which the task stops. A ReconnectFailed message, or a missing player, character
 * data or skill processor at start, stops the task at once.
 */
using System;

using LanraRel;
using Metadata;
using Unique.Collections;
using Unique;
using Unique.Skill;

using Client.Character;
using Client.Account;

using UnityEngine;

namespace Client
{
	public class ReconnectTask : TaskBase
	{
		public override int GetTaskType()
		{
			return 4;
		}

		/// <summary>
		/// -1 means no stop is pending; any other value is the number of ticks left before Stop.
		/// </summary>
		float _stopWaitFrame;
		/// <summary>
		/// Real time at start, used to add the time spent reconnecting to each saved cooldown.
		/// </summary>
		float _startupTimeSince;
		bool _syncComplete;
		
		float _healthPoint;
		float _magicPoint;
		SortedTable<int, float> _skillCDTable;

		public ReconnectTask()
		{
			_skillCDTable = new SortedTable<int, float>();
			_stopWaitFrame = -1;
		}

		protected override void _OnStart()
		{
			bool bOk = true;
			
			HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
			if (null != hostPlayer)
			{
				hostPlayer.OnRebuildCharacterData += _OnHostPlayerRebuildData;
				
				CharacterData characterData = hostPlayer.GetCharacterData();
				// Once bOk is false the later checks fail too, so missing character data also
				// means no cooldowns are recorded.
				bOk &= null != characterData;
				if (bOk)
				{
					_healthPoint = characterData.HealthPoint.Value;
					_magicPoint = characterData.MagicPoint.Value;
				}
				
				SkillProcessor processor = hostPlayer.GetSkillProcessor();
				bOk &= null != processor;
				if (bOk)
				{
					SortedTable<int, Skill>.ValueList skills = processor.GetAllSkills();
					SortedTable<int, Skill>.ValueEnumerator skillIt = skills.GetEnumerator();
					while (skillIt.MoveNext())
					{
						Skill s = skillIt.Current;
						if (null != s)
						{
							_skillCDTable.Add(s.ID, s.CurrentCoolTime);
						}
					}
				}
				
				// realtimeSinceStartup is not affected by Unity's time scale, so the measured gap
				// is real time.
				_startupTimeSince = UnityEngine.Time.realtimeSinceStartup;

				Console.WriteLine("ReconnectTask::_OnStart++ HostPlayerState:\r\n[\r\nHealthPoint:{0}\r\nMagicPoint:{1}\r\n]", _healthPoint, _magicPoint);
			}
			
			bOk &= null != hostPlayer;
			if (!bOk)
			{
				Stop();
			}
		}

		protected override void _OnStop()
		{
			Console.WriteLine("ReconnectTask::_OnStop---");
            
			HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            if (null != hostPlayer)
            {
            	hostPlayer.OnRebuildCharacterData -= _OnHostPlayerRebuildData;
            }
		}

		protected override void _DoTick()
		{
			// With _stopWaitFrame set to 10, each tick lowers the counter by one until it reaches
			// 0, and the eleventh tick calls Stop.
			if (0 <= _stopWaitFrame)
			{
				if (0 >= _stopWaitFrame)
				{
					Stop();
				}
				else
				{
					--_stopWaitFrame;
				}
			}
		}

		protected override void _OnMessage(int idMessage, object state)
		{
			MessageType mt = (MessageType)idMessage;
			Console.WriteLine("ReconnectTask::_OnMessage, msg id = [{0}]",mt);
			
			if (mt == MessageType.ReconnectFailed)
			{
				Stop();
			}
			else if (mt == MessageType.ReconnectSyncComplete)
            {
            	_syncComplete = true;
            	
            	// Rebuilds that happened before the sync were ignored, so the saved state is
            	// applied here once to the current host player.
            	_OnHostPlayerRebuildData(PlayerManager.Instance.GetHostPlayer());
            }
		}

		void _OnHostPlayerRebuildData(Character.Character character)
        {
        	// Rebuilds before the sync message are ignored; after it, each rebuild applies the
        	// saved values again and restarts the countdown.
        	if (!_syncComplete || null == character)
        	{
        		return;
        	}
            
            if (character is HostPlayer)
            {
				CharacterData characterData = character.GetCharacterData();
				if (null != characterData)
				{
					// Health and magic keep their new maximum but get the saved current values,
					// with 0 as the minimum.
					characterData.HealthPoint.Redefine(0, characterData.HealthPoint.Max, _healthPoint);
					characterData.MagicPoint.Redefine(0, characterData.MagicPoint.Max, _magicPoint);
				}
				
				SkillProcessor processor = character.GetSkillProcessor();
				if (null != processor)
				{
					SortedTable<int, Skill>.ValueList skills = processor.GetAllSkills();
					SortedTable<int, Skill>.ValueEnumerator skillIt = skills.GetEnumerator();
					while (skillIt.MoveNext())
					{
						Skill s = skillIt.Current;
						if (null != s
							&& _skillCDTable.ContainsKey(s.ID))
						{
							// Passes the saved cool time plus the real time since _OnStart; for
							// example, 3 s saved and a 4.5 s reconnect pass 7.5. Skills that were
							// not recorded at start are left unchanged.
							float elapse = _skillCDTable[s.ID];
							elapse += (UnityEngine.Time.realtimeSinceStartup - _startupTimeSince);
							s.ChangeCoolingTime(elapse);
						}
					}
				}
                
                _stopWaitFrame = 10;
            }
        }
	}
}
