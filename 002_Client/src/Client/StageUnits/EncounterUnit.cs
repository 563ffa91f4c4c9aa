/*
 * Places a copy of another player in the stage and lets the host player revive it by interaction.
 * _InitialseImpl positions the unit, registers an Interacter at the descriptor position, and asks
 * GameStageUnitManager to duplicate the encounter player stored in ClientStageManager. Until the
 * revive, every rebuild of that character's data puts it back into waiting, asleep and on the Blue
 * camp through OnRebuildCharacterData. OnInteract leads to EncounterRevive, which wakes the copy,
 * turns off interaction, unhooks the rebuild handler, shows the revive talk bubble and fires the
 * EncounterPlayer event.
 */
using Client.BattleFSM;
using Client.Character;
using Client.Stages;
using Metadata;
using Unique;
using Unique.StageUnits;
using UnityEngine;

namespace Client.StageUnits
{
    public class EncounterUnit : ClientStageUnit, IInteractive
    {
        public EncounterPlayerUnit encounterPlayer;     //相遇玩家
        private bool isDisappear;
        private TalkBubbleObject talkBubbleObj;         //对话气泡
        public Interacter interacter;

        public EncounterUnit()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.EncounterUnit; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);
            // desc_ must be an EncounterDescriptor, because the result of the as cast is used
            // without a null check.
            EncounterDescriptor desc = desc_ as EncounterDescriptor;
            SetPosition(desc.position);
            SetEulerAngles(desc.eulerAngle);

            //初始化可交互数据
            interacter = new Interacter(this, desc.position, desc.interactMetadata);

            //创建能够交互的对象
            encounterPlayer = GameStageUnitManager.Instance.DuplicateEncounterPlayer(ClientStageManager.Instance.encounterPlayerInfo, 
                                                                                    desc.position, 
                                                                                    Quaternion.Euler(desc.eulerAngle),
                                                                                    desc.duppet,
                                                                                    desc.ai_id);

            encounterPlayer.ClientCharacter.GetCharacterData().BornAction = desc.bornAnimName;
            // The handler stays subscribed until EncounterRevive removes it, so any data rebuild
            // before then puts the copy back into waiting.
            encounterPlayer.ClientCharacter.OnRebuildCharacterData += OnRebuildCharacterData;
        }

        protected override void _DestroyImpl()
        {
            if (interacter != null)
            {
                // Disposing removes the Interacter from InteracterManager, so it is no longer
                // checked once the unit is torn down.
                interacter.Dispose();
            }

            base._DestroyImpl();
        }

        public void OnInteract(Interacter interacter_)
        {
            //复活玩家
            EncounterRevive();
        }

        //玩家复活
        public void EncounterRevive()
        {
            //协助玩家信息
            BattleFSMUtility.lastHelpPlayerInfo = ClientStageManager.Instance.encounterPlayerInfo;

            encounterPlayer.ClientCharacter.Revive();
            interacter.IsInteractive = false;       //禁用交互
            encounterPlayer.Sleep = false;          //玩家苏醒

            // Unhooking here stops a later data rebuild from putting the revived copy back to
            // sleep.
            encounterPlayer.ClientCharacter.OnRebuildCharacterData -= OnRebuildCharacterData;

            // The bubble object is built from reviveTalkBubble the first time it is needed and
            // then kept, so a second revive reuses it; without metadata, no bubble is shown.
            if (talkBubbleObj == null)
            {
                TalkBubbleMetadata metadata = (Descriptor as EncounterDescriptor).reviveTalkBubble;
                if (metadata != null)
                {
                    //对话气泡
                    talkBubbleObj = new TalkBubbleObject(metadata);
                }
            }

            if (talkBubbleObj != null)
            {
                TalkBubbleManager.Instance.ShowTalkBubble(talkBubbleObj, encounterPlayer, this);
            }

            //玩家复活
            encounterPlayer.BeRevive();

            //系统讯息
            GameEventManager.Instance.FireEvent(GameEvents.EncounterPlayer, GameEventManager.Usage.Immediate);
        }

        public void OnRebuildCharacterData(Character.Character x)
        {
            // Each rebuild sends the wait-for-encounter FSM event, sets Sleep, and puts the copy
            // on the Blue camp, which holds it in waiting until EncounterRevive runs.
            encounterPlayer.ClientCharacter.InputFSMEvent(new WaitForEncounterEvent());
            encounterPlayer.Sleep = true;
            encounterPlayer.player.Camp = Unique.Skill.EffectCampType.Blue;
        }

        public void EncounterDisappear()
        {
            if (!isDisappear)
            {
                isDisappear = true;
            }
        }
    }
}
