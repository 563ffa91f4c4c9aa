/*
 * Supports a debug command that spawns a test role. SendCommand parses a seven-part command into a
 * parameter record, stores it under the role id, and sends a request for that role's appearance.
 * Other code can ask IsCreated4MobaTest whether a role id came from here, and take its record once
 * with PopMobaTestParameter. Only one record per role id is kept; a second command for the same id
 * is logged and not stored, but its request is still sent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LanraRel;
using LanraRel.Bean;
using Client;
using Client.Character;
using Client.UserConfig;
using Metadata;
using Unique.Navigation;

namespace Client
{
    [Lua.Wrappable]
	public class MobaTestParameter
	{
        public long rid;                    //玩家id
        public int camp;                   //玩家阵营
        public int ai;                     //ai枚举
        public Vector3 position;            //create位置

        /// <summary>
        /// Defaults are camp 1, ai 0, rid 0 and a position at the origin.
        /// </summary>
        public MobaTestParameter()
        {
            camp = 1;
            position = Vector3.zero;
        }
    }

    [Lua.Wrappable]
    public static class MobaTestUtility
    {
        //摆放地点的容器
        static List<MobaTestParameter> _parameters;

        static MobaTestUtility()
        {
            _parameters = new List<MobaTestParameter>();
        }

        public static bool SendCommand(string[] command)
        {
            // Index 0 is not read; indices 1 to 6 are rid, camp, ai and x, y, z. Any other length
            // sends nothing.
            if (command.Length != 7)
            {
                return false;
            }

            MobaTestParameter mbtp = new MobaTestParameter();

            try
            {
                // If a parse throws, fields parsed before it keep their values and later ones keep
                // their defaults; only the position is replaced. Example: a bad camp leaves rid
                // set, camp 1 and ai 0.
                mbtp.rid = long.Parse(command[1]);
                mbtp.camp = int.Parse(command[2]);
                mbtp.ai = int.Parse(command[3]);
                mbtp.position.Set(float.Parse(command[4]), float.Parse(command[5]), float.Parse(command[6]));
                // If FixPoint throws, the catch below also falls back to the host player's
                // position.
                mbtp.position = NavUtility.FixPoint(mbtp.position, 0.5f, 2f, true);
            }
            catch
            {
                //转换不成功 将该角色是放到玩家的身边
                mbtp.position = PlayerManager.Instance.GetHostPlayer().GetPosition(Space.World);
            }

            // camp is printed as its EffectCampType name; a number with no defined name prints as
            // digits.
            string str = string.Format(@"rid = {0}, camp = {1}, ai = {2}", mbtp.rid, ((Unique.Skill.EffectCampType)mbtp.camp).ToString(), mbtp.ai);
            Console.WriteLine(str);

            //添加进容器
            PushTestParameter(mbtp);

            //发送创建请求
            GetOtherRoleAppearenceInfo req = GetOtherRoleAppearenceInfo.create();
            req.rid = mbtp.rid;
            GameLanraRelManager.Instance.SendDirect(req);
           
            return true;
        }

        public static bool IsCreated4MobaTest(long rid)
        {
            // Matches by rid only. A record stays in the list until it is popped.
            return _parameters.FindIndex(item => item.rid == rid) >= 0;
        }

        /// <summary>
        /// Removes and returns the first record for rid, or null if there is none, so a second pop
        /// for the same rid returns null.
        /// </summary>
        public static MobaTestParameter PopMobaTestParameter(long rid)
        {
            MobaTestParameter ret = null;

            int index = _parameters.FindIndex(item => item.rid == rid);
            if (index >= 0)
            {
                ret = _parameters[index];
                _parameters.RemoveAt(index);
            }

            return ret;
        }

        static void PushTestParameter(MobaTestParameter p)
        {
            // An existing rid keeps its first record, and the new one is dropped.
            if (_parameters.FindIndex(item => item.rid == p.rid) >= 0)
            {
                Console.Error.WriteLine("This Rid Is Existed Before !!! Rid = {0}", p.rid);
                return;
            }
            else
            {
                _parameters.Add(p);
            }
        }
    }
}
