/*
 * Keeps the list of live sub casters. Each CreateCaster overload constructs and registers one,
 * Tick advances each caster and destroys those whose FSM has reached the disappear state, and
 * DestroyAllCaster or Dispose tears down everything. Removal goes through a second list so the
 * main list is not changed while it is being walked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Unique;
using Unique.Skill;

namespace Client.SkillSubCaster
{
    public class SkillSubCasterManager : IDisposable, ITickable
    {
        private List<SkillSubCaster> _casters;
        // 临时保存要删除施法器列表
        List<SkillSubCaster> _castersRemove;
        public SkillSubCasterManager()
        {
            // Capacity 128 only presizes the lists; they grow past it.
            _casters = new List<SkillSubCaster>(128);
            _castersRemove = new List<SkillSubCaster>(128);
        }
        public static SkillSubCasterManager Instance
        {
            get;
            protected set;
        }
        #region IDispose
        public void Dispose()
        {
            DestroyAllCaster();
        }
        #endregion
        #region Create
        /// <summary>
        /// 创建子弹
        /// </summary>
        /// <param name="data"></param>
        /// <param name="skillCaster"></param>
        /// <returns></returns>
        public SkillSubCaster CreateCaster(SubCasterEffectData data, ISkillCaster skillCaster)
        {
            // The caster is registered before it is returned, so later Tick calls advance it even
            // if the caller drops the reference.
            SkillSubCaster caster = new SkillSubCaster(data, skillCaster);
            _casters.Add(caster);
            return caster;
        }

        /// <summary>
        /// 创建子弹
        /// </summary>
        /// <param name="receiver"></param>
        /// <param name="data"></param>
        /// <param name="skillCaster"></param>
        /// <returns></returns>
        public SkillSubCaster CreateCaster(ISkillReceiver receiver, SubCasterEffectData data, ISkillCaster skillCaster)
        {
            SkillSubCaster caster = new SkillSubCaster(receiver, data, skillCaster);
            _casters.Add(caster);
            return caster;
        }

        /// <summary>
        /// 销毁所有子施法器
        /// </summary>
        public void DestroyAllCaster()
        {
            _castersRemove.Clear();
            for (int i = 0; i < _casters.Count; i++)
            {
                // Each caster is destroyed regardless of state, then the list is emptied in one
                // step.
                _casters[i].Destroy();
            }
            _casters.Clear();
        }
        #endregion

        #region ITickable
        public void Tick(float deltaTime)
        {            
            _castersRemove.Clear();
            for (int i = 0; i < _casters.Count; i++)
            {
                SkillSubCaster caster = _casters[i];
                caster.Tick(deltaTime);
                // Only the Disapper state ends a caster here; Dead ones keep ticking.
                if (caster.IsDisapper())
                {
                    caster.Destroy();
                    _castersRemove.Add(caster);
                }
            }
            for (int i = 0; i < _castersRemove.Count; i++)
            {
                // Removal is by reference after the loop, and each Remove scans the list.
                _casters.Remove(_castersRemove[i]);
            }
        }
        #endregion
        #region 逻辑函数
        public void OnDrawGizmos()
        {
            for (int i = 0; i < _casters.Count; i++)
            {
                SkillSubCaster caster = _casters[i];
                if (caster.IsDisapper())
                {
                    continue;
                }
                caster.OnDrawGizmos();
            }
        }

        #endregion
    }
}
