/*
 * A pickup that heals nearby players and then removes itself. Initialisation loads the
 * HealthGlobeTemplate for the heal radius and amounts. The first globe also reads the model path
 * and the pickup trigger radius from ClientConfig into static fields that all globes share. Each
 * tick collects every player inside the heal radius; once any player is inside the trigger radius,
 * it heals all of them and destroys the globe. A missing template makes the globe destroy itself
 * on its first tick.
 */
using Client.Character;
using Metadata;
using System;
using System.Collections.Generic;
using Unique;
using Unique.StageUnits;
using UnityEngine;

namespace Client.StageUnits
{
    public class HealthGlobe : ClientStageUnit
    {
        public HealthGlobe()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.HealthGlobe; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc)
        {
            base._InitialseImpl(desc);
            HealthGlobeDescriptor hgDesc = desc as HealthGlobeDescriptor;
            _template = MetadataManager.Instance.GetTemplate<HealthGlobeTemplate>(hgDesc.healthGlobeTemplateID);
            if (_template == null)
            {
                Console.Error.WriteLine(string.Format("HealthGlobe:HealthGlobeTemplate<{0}> is not found!", hgDesc.healthGlobeTemplateID));
            }

            //模型
            if (_s_modelPath.IsNullOrEmptyEx())
            {
                ClientConfig clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
                _s_modelPath = clientConfig.healthGlobeModel;
                _s_sqrTriggerRadius = clientConfig.defaultPickItemRadius * clientConfig.defaultPickItemRadius;
            }
            _model = ModelManager.Instance.CreateModel(_s_modelPath);

            if (_template != null)
            {
                // Without a template, _sqrHealRaiuds stays 0, but the tick destroys the globe
                // before it is ever used.
                _sqrHealRaiuds = _template.healRadius * _template.healRadius;
            }
            SetPosition(hgDesc.position);
            AttachChild(_model);
        }

        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);
            if (_template == null)
            {
                ClientStageUnitManager.Instance.DestroyStageUnit(this);
                return;
            }

            bool isTriggered = false;
            //判断范围内玩家
            Unique.Collections.SortedTable<int, Character.Character>.ValueList players = PlayerManager.Instance.GetAllPlayers();
            int count = players.Count;
            for (int i = 0; i < count; i++)
            {
                Character.Character player = players[i];

                //计算距离
                Vector3 playerPos = player.GetPosition();
                Vector3 dis = GetPosition() - playerPos;
                float sqrMag = dis.sqrMagnitude;
                // Distances are compared squared: a player 2 units away gives 4, which is inside a
                // heal radius of 3 (squared, 9).
                if (sqrMag < _sqrHealRaiuds)
                {
                    _tempList.Add(player);
                }

                //进入触发范围
                if (isTriggered == false && sqrMag < _s_sqrTriggerRadius)
                {
                    isTriggered = true;
                }
            }

            if (isTriggered)
            {
                //进入触发范围回复效果
                for (int i = 0; i < _tempList.Count; i++)
                {
                    //回复
                    Character.Character player = _tempList[i];
                    _DoHeal(player);
                }

                //销毁单位
                ClientStageUnitManager.Instance.DestroyStageUnit(this);
            }
            // _tempList is static and shared by all globes, so it is cleared at the end of every
            // tick, leaving it empty for the next globe.
            _tempList.Clear();
        }

        protected override void _DestroyImpl()
        {
            DetachChild(_model);
            ModelManager.Instance.DestroyModel(_model);
            _model = null;
            _template = null;

            base._DestroyImpl();
        }

        protected void _DoHeal(Character.Character character)
        {
            CharacterData data = character.GetCharacterData();
            float hp = data.HealthPoint.Value;
            // The heal adds a share of maximum HP plus a fixed amount: with a maximum of 1000, a
            // relative value of 0.2 and an absolute value of 50, HP of 300 becomes 550.
            hp = hp + data.HealthPoint.Max * _template.relativeHP.GetValue() + _template.absoluteHP.GetValue();
            data.HealthPoint.Value = hp;
        }

        private HealthGlobeTemplate _template;
        private Model _model;
        private float _sqrHealRaiuds;   //平方回复半径
        private static List<Character.Character> _tempList = new List<Character.Character>(2);
        private static string _s_modelPath;
        private static float _s_sqrTriggerRadius;   //平方提示半径
    }
}
