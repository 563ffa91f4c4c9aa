/*
 * Drives the single local player each frame from virtual-joystick input. Tick reads the left stick
 * to start or stop manual movement, then reads skill keys to cast or stop normal attack, weapon,
 * professional and transform skills. All state is static and shared, so SetHostPlayer must be
 * called before Tick does anything. The global, move and skill switches and the per-skill flag
 * array decide which branches run. Keys are looked up through a replaceable IKeyParser, and two
 * events let outside code veto normal attacks and observe successful casts. Circle motion mode
 * replaces camera-relative steering with movement around a fixed center.
 */
using System;
using UnityEngine;
using Lua;
using Client.UI;
using Client.UI.Controller;
using System.Runtime.CompilerServices;

namespace Client.Character
{
    [Wrappable]
    public static class HostPlayerController
    {
        /// <summary>
        /// Player that Tick controls; while it is null, Tick returns at once and ResetAllAction
        /// only resets the joystick.
        /// </summary>
        static Player _hostPlayer;
        /// <summary>
        /// Master switch checked first in Tick; when false, neither movement nor skill input is
        /// read.
        /// </summary>
        static bool _enable;
        static bool _moveEnable;     //  可操纵

        static bool _skillEnable;    //  可释放技能

        /// <summary>
        /// StartCircleMotionMode sets the circle flag, center and camera rotation together; the
        /// center and rotation keep their last values after a stop but are only read while this
        /// flag is true.
        /// </summary>
        static bool _circleArea;     //  环绕活动区域标记
        static Vector3 _circleAreaCenter;   //  环绕活动区域中心
        static Vector3 _cameraDefaultRotate;

        /// <summary>
        /// Maps each SkillEnum to the joystick key Tick polls; it starts as
        /// HostPlayerControllerKeyParser and is only replaced by a non-null parser.
        /// </summary>
        static IKeyParser _keyParser;

        /// <summary>
        /// One flag per SkillEnum value, indexed by the enum's integer value; the setter and getter
        /// check the range, but Tick indexes it directly with (int)SkillEnum.
        /// </summary>
        static bool[] _skillEnumEnable;


        /// <summary>
        /// True while the left stick is driving movement, so that releasing the stick stops only a
        /// manual move the stick started; it is cleared whenever the host player changes.
        /// </summary>
        public static bool MovingByVirtualJoystick { get; private set; } // 是否摇杆操作

        /// <summary>
        /// Queried before each normal attack; returning false cancels that frame's attack, and with
        /// several subscribers only the last one's return value counts.
        /// </summary>
        public static event Func<bool> OnAttackHook;

        /// <summary>
        /// Raised at most once per Tick, with the last skill and result of that frame, when a cast
        /// or stop produced a skill and did not return Faild.
        /// </summary>
        public static event Action<Unique.Skill.Skill, CastSkillResult> OnCastSkillHook;

        static HostPlayerController()
        {
            _enable = true;
            _moveEnable = true;
            _skillEnable = true;
            _circleArea = false;

            _keyParser = new HostPlayerControllerKeyParser();

            _skillEnumEnable = null;
            // The length is the count of declared SkillEnum members, so indexing by (int)value
            // covers every member only when the values run 0, 1, 2 ... without gaps.
            int skillEnumCount = Enum.GetValues(typeof(SkillEnum)).Length;
            _skillEnumEnable = new bool[skillEnumCount];
            // Every skill starts enabled.
            ResetSingleSkillEnable();
        }

        public static void SetKeyParser(IKeyParser parser)
        {
            // A null parser is ignored, so Tick always has a parser to call.
            if (parser != null)
            {
                _keyParser = parser;
            }
        }

        public static IKeyParser GetKeyParser()
        {
            return _keyParser;
        }

        public static void SetHostPlayer(Player player)
        {
            // Only a different player clears the joystick flag; setting the same player again
            // keeps an ongoing stick move tracked, while a new player cannot have a move stopped
            // that its stick never started.
            if(player != _hostPlayer)
            {
                _hostPlayer = player;

                MovingByVirtualJoystick = false;
            }
        }

        public static Player GetHostPlayer()
        {
            return _hostPlayer;
        }

        public static void StopMove()
        {
            // The stop event is sent only while the player is moving, so an idle player receives
            // no FSM event.
            if(_hostPlayer != null && _hostPlayer.IsMoving())
            {
                _hostPlayer.InputFSMEvent(StopMoveEvent.Create());
            }
        }

        public static void SetEnable(bool enable)
        {
            _enable = enable;

            // Each switch change also resets the virtual joystick, as SetSkillEnable and
            // SetMoveEnable do.
            Unique.VirtualJoystick.Reset();
        }

        public static bool IsEnable()
        {
            return _enable;
        }

        public static void SetSkillEnable(bool enable)
        {
            _skillEnable = enable;

            Unique.VirtualJoystick.Reset();
        }

        public static bool IsSkillEnable()
        {
            return _skillEnable;
        }

        /// <summary>
        /// 设置单独技能开启
        /// </summary>
        /// <param name="skillEnum"></param>
        /// <param name="enable"></param>
        public static void SetSingleSkillEnable(SkillEnum skillEnum, bool enable)
        {
            int index = (int)skillEnum;
            // Out-of-range enum values are ignored instead of throwing.
            if (index >= 0 && index < _skillEnumEnable.Length)
            {
                _skillEnumEnable[index] = enable;
            }
        }

        /// <summary>
        /// 单独技能是否开启
        /// </summary>
        /// <param name="skillEnum"></param>
        /// <returns></returns>
        public static bool IsSingleSkillEnable(SkillEnum skillEnum)
        {
            int index = (int)skillEnum;
            // Values outside the array read as disabled.
            return index >= 0 && index < _skillEnumEnable.Length && _skillEnumEnable[index];
        }

        /// <summary>
        /// 重置单独技能开启
        /// </summary>
        public static void ResetSingleSkillEnable()
        {
            for (int i = 0; i < _skillEnumEnable.Length; i++)
            {
                _skillEnumEnable[i] = true;
            }
        }

        public static void SetMoveEnable(bool enable)
        {
            _moveEnable = enable;

            Unique.VirtualJoystick.Reset();
        }

        public static bool IsMoveEnable()
        {
            return _moveEnable;
        }

        /// <summary>
        /// Only cameraDefaultRotate.y is read later, as a yaw in degrees applied to stick input
        /// before the circle mapping.
        /// </summary>
        public static void StartCircleMotionMode(Vector3 center, Vector3 cameraDefaultRotate)
        {
            _circleArea = true;
            _circleAreaCenter = center;

            _cameraDefaultRotate = cameraDefaultRotate;
        }

        public static void StopCircleMotionMode()
        {
            _circleArea = false;
        }


        /// <summary>
        /// Per-frame entry point. Movement is handled before skills, and skills are still read when
        /// movement is off.
        /// </summary>
        public static void Tick(float deltaTime)
        {
            if (_hostPlayer == null)
            {
                return;
            }

            if (!_enable)
            {
                return;
            }

            if (_moveEnable)
            {
                //  移动控制
                if (Unique.VirtualJoystick.IsLeftAxisHold())
                {       //  摇杆方式
                    // Set before moving so that a later release knows the stick started this
                    // manual move.
                    MovingByVirtualJoystick = true;

                    if(_circleArea) // consider move control for circle area
                    {
                        // 读取摇杆
                        Vector2 dir = Unique.VirtualJoystick.GetLeftAxisDirection();
                        // Normalizing drops how far the stick is pushed, so any tilt gives full
                        // speed; the stick's y becomes world z.
                        dir.Normalize();
                        Vector3 tmpVec = new Vector3(dir.x, 0.0f, dir.y);       //  映射到XZ屏幕坐标系
                        Vector3 dirVec = tmpVec;

                        // Rotates the input around world up by the stored yaw; for example, stick
                        // up (0,0,1) with a yaw of 90 becomes (1,0,0).
                        dirVec = Quaternion.AngleAxis(_cameraDefaultRotate.y, Vector3.up) * dirVec;

                        // The rotated vector is then read as a radial part (z) and a tangential
                        // part (x), not as a world direction.
                        dirVec = _GetCircleMotionDir(deltaTime, _hostPlayer, 
                            _circleAreaCenter, dirVec);

                        // The infinite distance keeps the manual move going until StopManuallyMove
                        // is called, and the move is issued again every held frame with the new
                        // direction.
                        _hostPlayer.StartManuallyMove(dirVec, float.PositiveInfinity);
                    }
                    else
                    {
                        //  读取摇杆
                        Vector2 dir = Unique.VirtualJoystick.GetLeftAxisDirection();
                        dir.Normalize();
                
                        //  映射到XZ屏幕坐标系
                        Vector3 tmpVec = new Vector3(dir.x, 0.0f, dir.y);
                        Vector3 dirVec = tmpVec;

                        //  变换到屏幕坐标系
                        if (Unique.Cameras.SmartCamera.Instance != null)
                        {
                            // Uses the camera's right vector flattened to the ground; with no
                            // camera, the raw stick vector is used as the world direction.
                            Vector3 right = Unique.Cameras.SmartCamera.Instance.GetRight();
                            right.y = 0;
                            right.Normalize();

                            // right × up gives camera-forward on the ground; for example, right
                            // (1,0,0) gives (0,0,1).
                            Vector3 up = Vector3.Cross(right, Vector3.up);

                            dirVec = right * tmpVec.x + up * tmpVec.z;

                            dirVec.Normalize();
                        }
                
                        _hostPlayer.StartManuallyMove(dirVec, float.PositiveInfinity);
                    }
                }
                else
                {
                    // Only a move the stick began is stopped, so manual moves started elsewhere
                    // are not cancelled by an idle stick.
                    if (MovingByVirtualJoystick)
                    {
                        if (_hostPlayer.IsManuallyMoving())
                        {
                            _hostPlayer.StopManuallyMove();
                        }     
                    }

                    MovingByVirtualJoystick = false;
                }
            }

            if (_skillEnable)
            {
                // 技能控制
                Unique.VirtualJoystickKey keyNormal = _keyParser.GetKey(SkillEnum.NormalAttack);
                Unique.VirtualJoystickKey keyWeapon = _keyParser.GetKey(SkillEnum.WeaponPower);
                Unique.VirtualJoystickKey keyPro0 = _keyParser.GetKey(SkillEnum.ProfessionalSkill0);
                Unique.VirtualJoystickKey keyPro1 = _keyParser.GetKey(SkillEnum.ProfessionalSkill1);
                Unique.VirtualJoystickKey keyPro2 = _keyParser.GetKey(SkillEnum.ProfessionalSkill2);
                // The transform-mode keys are looked up through the same SkillEnum entries as the
                // weapon and professional keys, so each transform action shares its physical key
                // with its normal counterpart.
                Unique.VirtualJoystickKey keyWeaponReleaseTrans = _keyParser.GetKey(SkillEnum.WeaponPower);
                Unique.VirtualJoystickKey keyProTrans0 = _keyParser.GetKey(SkillEnum.ProfessionalSkill0);
                Unique.VirtualJoystickKey keyProTrans1 = _keyParser.GetKey(SkillEnum.ProfessionalSkill1);
                Unique.VirtualJoystickKey keyProTrans2 = _keyParser.GetKey(SkillEnum.ProfessionalSkill2);

                // Every cast or stop call that runs overwrites the result and skill, so when
                // several run in one frame only the last pair reaches OnCastSkillHook.
                CastSkillResult castSkillResult = CastSkillResult.Faild;

                Unique.Skill.Skill skill = null;

                // 普通攻击或者终止采集
                if (_skillEnumEnable[(int)SkillEnum.NormalAttack])
                {
                    // Both hold and down count, so a held key attempts a normal attack every
                    // frame.
                    if (Unique.VirtualJoystick.IsKeyHold(keyNormal)
                           || Unique.VirtualJoystick.IsKeyDown(keyNormal))
                    {
                        // Without the UI skill button controller no normal attack is cast; the
                        // controller decides whether the joystick may press this button.
                        UISkillButtonController skillController = Unique.UIEngine.UIControllerManager.Instance?.GetController<UISkillButtonController>();

                        if(skillController != null && skillController.CanJoystickPressBtn(SkillEnum.NormalAttack))
                        {
                            bool ret = true;

                            if (OnAttackHook != null)
                            {
                                ret = OnAttackHook();
                            }

                            if (ret)
                            {
                                _hostPlayer.CastNormalAttack();
                            }
                        }
                    }
                }

                // 在cd中，简单控制端无法在知道客户端尚在服务器cd的中情况下判断技能是否释放。
                // 因此，在cd中为了避免被认作非法操作，无法做进行连续技的触发。
                if (!_hostPlayer.IsTransCooling())
                {
                    // The transform state chooses the key set: stop-transform and transform skills
                    // 0-2 while transformed, and weapon and professional skills otherwise.
                    if (_hostPlayer.IsTransformating())     //变身
                    {
                        // Stop-transform fires only on key-down, once per press, unlike the held
                        // transform skills.
                        if (_skillEnumEnable[(int)SkillEnum.StopTransformSkill] && Unique.VirtualJoystick.IsKeyDown(keyWeaponReleaseTrans))
                        {
                            castSkillResult = _hostPlayer.CastStopTransformSkill(ref skill);
                        }

                        if (_skillEnumEnable[(int)SkillEnum.TransformSkill0])
                        {
                            // Cast runs on every frame the key is down or held, and key-up calls
                            // the matching stop, which gives press-and-release skills.
                            if (Unique.VirtualJoystick.IsKeyHold(keyProTrans0) || Unique.VirtualJoystick.IsKeyDown(keyProTrans0))
                            {
                                castSkillResult = _hostPlayer.CastTransformSkill(0, ref skill);
                            }

                            if (Unique.VirtualJoystick.IsKeyUp(keyProTrans0))
                            {
                                castSkillResult = _hostPlayer.StopTransformSkill(0, ref skill);
                            }
                        }

                        if (_skillEnumEnable[(int)SkillEnum.TransformSkill1])
                        {
                            if (Unique.VirtualJoystick.IsKeyHold(keyProTrans1) || Unique.VirtualJoystick.IsKeyDown(keyProTrans1))
                            {
                                castSkillResult = _hostPlayer.CastTransformSkill(1, ref skill);
                            }

                            if (Unique.VirtualJoystick.IsKeyUp(keyProTrans1))
                            {
                                castSkillResult = _hostPlayer.StopTransformSkill(1, ref skill);
                            }
                        }

                        if(_skillEnumEnable[(int)SkillEnum.TransformSkill2])
                        {
                            if (Unique.VirtualJoystick.IsKeyHold(keyProTrans2) || Unique.VirtualJoystick.IsKeyDown(keyProTrans2))
                            {
                                castSkillResult = _hostPlayer.CastTransformSkill(2, ref skill);
                            }

                            if (Unique.VirtualJoystick.IsKeyUp(keyProTrans2))
                            {
                                castSkillResult = _hostPlayer.StopTransformSkill(2, ref skill);
                            }
                        }
                    }
                    else
                    {
                        // In this branch, a missing UI skill button controller skips all weapon
                        // and professional input.
                        UISkillButtonController skillController = Unique.UIEngine.UIControllerManager.Instance?.GetController<UISkillButtonController>();

                        if (skillController != null)
                        {
                            if (_skillEnumEnable[(int)SkillEnum.WeaponPower])   //  武器技能
                            {
                                if (Unique.VirtualJoystick.IsKeyHold(keyWeapon) || Unique.VirtualJoystick.IsKeyDown(keyWeapon))
                                {
                                    if (skillController.CanJoystickPressBtn(SkillEnum.WeaponPower))
                                    {
                                        castSkillResult = _hostPlayer.CastWeaponPower(0, ref skill);
                                    }
                                }

                                // A release also needs CanJoystickPressBtn to allow the button, so
                                // releasing while the button is disallowed sends no stop.
                                if (Unique.VirtualJoystick.IsKeyUp(keyWeapon)
                                    && skillController.CanJoystickPressBtn(SkillEnum.WeaponPower))
                                {
                                    castSkillResult = _hostPlayer.StopWeaponPower(0, ref skill);
                                }
                            }

                            if (_skillEnumEnable[(int)SkillEnum.ProfessionalSkill0])    // 玩家技能0
                            {
                                if (Unique.VirtualJoystick.IsKeyHold(keyPro0) || Unique.VirtualJoystick.IsKeyDown(keyPro0))
                                {
                                    if (skillController.CanJoystickPressBtn(SkillEnum.ProfessionalSkill0))
                                    {
                                        castSkillResult = _hostPlayer.CastProfessionalSkill(0, ref skill);
                                    }
                                }

                                if (Unique.VirtualJoystick.IsKeyUp(keyPro0)
                                    && skillController.CanJoystickPressBtn(SkillEnum.ProfessionalSkill0))
                                {
                                    castSkillResult = _hostPlayer.StopProfessionalSkill(0, ref skill);
                                }
                            }

                            if (_skillEnumEnable[(int)SkillEnum.ProfessionalSkill1])    // 玩家技能1
                            {
                                if (Unique.VirtualJoystick.IsKeyHold(keyPro1) || Unique.VirtualJoystick.IsKeyDown(keyPro1))
                                {
                                    if (skillController.CanJoystickPressBtn(SkillEnum.ProfessionalSkill1))
                                    {
                                        castSkillResult = _hostPlayer.CastProfessionalSkill(1, ref skill);
                                    }
                                }

                                if (Unique.VirtualJoystick.IsKeyUp(keyPro1)
                                    && skillController.CanJoystickPressBtn(SkillEnum.ProfessionalSkill1))
                                {
                                    castSkillResult = _hostPlayer.StopProfessionalSkill(1, ref skill);
                                }
                            }

                            if (_skillEnumEnable[(int)SkillEnum.ProfessionalSkill2])    // 玩家技能2
                            {
                                if (Unique.VirtualJoystick.IsKeyHold(keyPro2) || Unique.VirtualJoystick.IsKeyDown(keyPro2))
                                {
                                    if (skillController.CanJoystickPressBtn(SkillEnum.ProfessionalSkill2))
                                    {
                                        castSkillResult = _hostPlayer.CastProfessionalSkill(2, ref skill);
                                    }
                                }

                                if (Unique.VirtualJoystick.IsKeyUp(keyPro2)
                                    && skillController.CanJoystickPressBtn(SkillEnum.ProfessionalSkill2))
                                {
                                    castSkillResult = _hostPlayer.StopProfessionalSkill(2, ref skill);
                                }
                            }
                        }
                    }
                }

                // Both a non-Faild result and a non-null skill are required, so calls that succeed
                // without filling in skill are not reported.
                if (castSkillResult != CastSkillResult.Faild && skill != null)
                {
                    // 记录结果
                    if (OnCastSkillHook != null)
                    {
                        OnCastSkillHook(skill, castSkillResult);
                    }
                }
                
            }
        }

        /// <summary>
        /// Issues every stop call whether or not that skill is active, ignores the results, and
        /// resets the joystick even when there is no host player.
        /// </summary>
        public static void ResetAllAction()
        {
            if (_hostPlayer != null)
            {
                Unique.Skill.Skill skill = null;
                // 终止采集（变身）
                _hostPlayer.CastStopTransformSkill(ref skill);
                // 变身技能0
                _hostPlayer.StopTransformSkill(0, ref skill);
                // 变身技能1
                _hostPlayer.StopTransformSkill(1, ref skill);
                // 变身技能2
                _hostPlayer.StopTransformSkill(2, ref skill);
                // 武器技能
                _hostPlayer.StopWeaponPower(0, ref skill);
                // 玩家技能0
                _hostPlayer.StopProfessionalSkill(0, ref skill);
                // 玩家技能1
                _hostPlayer.StopProfessionalSkill(1, ref skill);
                // 玩家技能2
                _hostPlayer.StopProfessionalSkill(2, ref skill);
            }

            Unique.VirtualJoystick.Reset();
        }

        private static void _UpdateCamera()
        {
            // Requires SmartCamera.Instance to exist; camera states other than Follow and
            // SideScrolling are left unchanged.
            switch (Unique.Cameras.SmartCamera.Instance.CameraStateType)
            {
                case Unique.Cameras.FSMStateType.Follow:
                    Unique.Cameras.SmartCamera.Instance.FollowTarget = _hostPlayer;
                    break;
                case Unique.Cameras.FSMStateType.SideScrolling:
                    Unique.Cameras.SmartCamera.Instance.SideScrolling(_hostPlayer);
                    break;
            }
        }

        /// <summary>
        ///  计算得到本帧的下一个方向
        /// </summary>
        static Vector3 _GetCircleMotionDir(float deltaTime, Player Content, Vector3 center, Vector3 dir)
        {
            // 角球坐标系
            Vector3 vec = Content.GetPosition() - center;
            // The radius is measured on the ground plane only, so any height difference from the
            // center is ignored.
            vec.y = 0;
            float r = vec.magnitude;

            // r0 starts as the current radius and becomes the next frame's radius.
            float r0 = r;

            // 水平夹角
            float angleXZ = Mathf.Atan2(vec.z, vec.x);

            // 根据方向算出长度
            Vector3 offset = dir * Content.MoveSpeed * deltaTime;

            // 根据速度和offset算出shift(应该是跟帧相关的）
            float dr = offset.z;
            // dir.z is used as the change in radius and dir.x as the arc length along the circle,
            // both scaled by this frame's step.
            float dangle = offset.x;

            // 算下帧的半径
            r0 += dr;

            // 水平夹角算下帧的值
            float shift = dangle * Mathf.PI / (2 * r0);
            // Converts the arc length into an angle and subtracts it; for example, r0 = 10 and
            // dangle = 0.5 give shift = 0.5·π/20 ≈ 0.0785 rad.
            angleXZ -= shift;

            // 笛卡尔下后的坐标
            Vector3 nextOffset = center + new Vector3(r0 * Mathf.Cos(angleXZ), 0, r0 * Mathf.Sin(angleXZ));
            // The target point on the new circle minus the current position gives this frame's
            // displacement.
            Vector3 moveVec = nextOffset - Content.GetPosition();    //在Y平市面的方向（非归一化）
            moveVec.y = 0;

            // prepare lastly
            Vector3 nextDir = moveVec.normalized;
            // Divides by this frame's step length so the result is in units of one step, which
            // StartManuallyMove then scales by speed; a zero step keeps the normalized
            // direction.
            float step = Content.MoveSpeed * deltaTime;
            if (step != 0.0f)
            {
                nextDir = moveVec / step;
            }
            // For example, MoveSpeed 5 and deltaTime 0.02 give a step of 0.1, so a displacement of
            // length 0.12 returns a vector of length 1.2.
            return nextDir;
        }
    }
}
