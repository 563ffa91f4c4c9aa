/*
 * Keeps one network client for the game and drives it. ApplyLogin builds a fresh LanraRelClient,
 * registers its request/reply transactions and reconnect handlers, picks the credentials (from the
 * SDK login when one is present), and connects. ResponseLogin then sends the login Response bean,
 * built from the stored credentials, the client's nonce, the config file and the SDK data. Tick
 * advances the client and sends a KeepAlive bean at a fixed interval. Socket errors are relayed
 * through OnSocketError. When no client exists, the state queries report Disconnected and sends do
 * nothing.
 */
using System;
using UnityEngine;
using LanraRel;
using LanraRel.Bean;
using Unique;
using Client;
using Client.UI;

namespace Client
{
    /// <summary>
    /// Owns one LanraRelClient at a time; it is rebuilt on each login and disposed on logout, so
    /// handlers and transactions belong to that client only.
    /// </summary>
    public class GameLanraRelManager : IDisposable, ITickable
    {
        /// <summary>
        /// Raised with the error code of whichever client is current. Each new client created in
        /// ApplyLogin is wired to it through _OnSocketError.
        /// </summary>
        public event Action<int> OnSocketError;

        /// <summary>
        /// Assigned in the constructor, so the most recently constructed manager becomes the shared
        /// instance.
        /// </summary>
        public static GameLanraRelManager Instance { get; protected set; }

        /// <summary>
        /// Seconds accumulated since the last KeepAlive was sent. It is only reset when a KeepAlive
        /// actually goes out.
        /// </summary>
        private float _lastKeepAliveTime;
        /// <summary>
        /// Copied into the login Response as startMS by ResponseLogin, and set back to 0 by
        /// ApplyLogout.
        /// </summary>
        private long _startMS;

        public long StartMS
        {
            get { return _startMS; }
            set { _startMS = value; }
        }

        public GameLanraRelManager()
        {
            // No check is made for an existing instance; a second construction simply replaces the
            // static reference.
            Instance = this;
        }

        public void Tick(float deltaTime)
        {
            // Before the first login, or after logout or dispose has passed the field to
            // os.dispose, the field may be null, and then neither the client nor the keep-alive
            // timer advances.
            if (_lanraRelClient != null)
            {
                _lanraRelClient.Tick(deltaTime);
                // Runs after the client's own Tick, so the keep-alive check sees the state the
                // client has just updated.
                _TickKeepAlive(deltaTime);
            }
        }


        public void Dispose()
        {
            // Release goes through the same call that ApplyLogin and ApplyLogout use, so disposing
            // after a logout uses the same path again.
            os.dispose(ref _lanraRelClient);
        }

        public void SendDirect(IBean bean)
        {
            // A send while no client exists is silently dropped rather than queued.
            if (_lanraRelClient != null)
            {
                _lanraRelClient.SendDirect(bean);
            }
        }

        /// <summary>
        /// Replaced on every ApplyLogin. Anything registered on it (transactions, reconnect
        /// handlers, the error subscription) belongs only to that client instance.
        /// </summary>
        private LanraRelClient _lanraRelClient;


        // 登陆
        public void ApplyLogin(string addr, int port, string username, string password)
        {
            /***前一帧登出，这一帧再登录时避免报错***/
            os.dispose(ref _lanraRelClient);


            /**创建新连接**/
            LanraRelClient tmpClient = new LanraRelClient();
            // The field is assigned before registration begins. The rest of the method configures
            // tmpClient, which is the same object.
            _lanraRelClient = tmpClient;
            // Subscribed once per new client. The handler forwards to the public OnSocketError
            // event.
            _lanraRelClient.OnSocketError += _OnSocketError;

            // Each call pairs one sent message type with the reply type that completes it. Every
            // pair here uses a 20-second timeout, except the one registered with 5 seconds. All
            // registrations happen before Connect, so they are in place when the connection
            // starts.
            _RegisteNetTransaction(20.0f, tmpClient, 406, 407);
            _RegisteNetTransaction(20.0f, tmpClient, 395, 396);
            _RegisteNetTransaction(20.0f, tmpClient, 393, 394);
            _RegisteNetTransaction(20.0f, tmpClient, 391, 392);
            _RegisteNetTransaction(20.0f, tmpClient, 401, 402);
            _RegisteNetTransaction(20.0f, tmpClient, 397, 398);
            _RegisteNetTransaction(20.0f, tmpClient, 399, 400);

            _RegisteNetTransaction(20.0f, tmpClient, 697, 698);
            _RegisteNetTransaction(20.0f, tmpClient, 693, 694);
            _RegisteNetTransaction(20.0f, tmpClient, 695, 696);

            _RegisteNetTransaction(20.0f, tmpClient, 223, 224);
            _RegisteNetTransaction(20.0f, tmpClient, 209, 210);
            _RegisteNetTransaction(20.0f, tmpClient, 283, 284);
            _RegisteNetTransaction(20.0f, tmpClient, 125, 126);

            _RegisteNetTransaction(20.0f, tmpClient, 616, 617);
            _RegisteNetTransaction(20.0f, tmpClient, 614, 618);

            _RegisteNetTransaction(20.0f, tmpClient, 100, 101);//T_ShopGet
            _RegisteNetTransaction(5.0f, tmpClient, 83, 84);
            _RegisteNetTransaction(20.0f, tmpClient, 106, 107);//T_CharacterAddChip
            _RegisteNetTransaction(20.0f, tmpClient, 216, 217);//T_CharacterIdentify
            _RegisteNetTransaction(20.0f, tmpClient, 271, 272);//任务
            _RegisteNetTransaction(20.0f, tmpClient, 21, 22);//碎片

            _RegisteNetTransaction(20.0f, tmpClient, 211, 212);//T_CharacterUpLevel
            _RegisteNetTransaction(20.0f, tmpClient, 213, 214);//T_CharacterEquip

            _RegisteNetTransaction(20.0f, tmpClient, 32, 33);//技能
            _RegisteNetTransaction(20.0f, tmpClient, 52, 53);//副本

            _RegisteNetTransaction(20.0f, tmpClient, 60, 61);//剧情副本
            _RegisteNetTransaction(20.0f, tmpClient, 81, 82);//抽卡
            _RegisteNetTransaction(20.0f, tmpClient, 137, 138);//T_ItemSell
            _RegisteNetTransaction(20.0f, tmpClient, 133, 134);//T_ItemEquip
            _RegisteNetTransaction(20.0f, tmpClient, 147, 148);//T_ItemUpStar
            _RegisteNetTransaction(20.0f, tmpClient, 131, 132);//T_ItemGet
            _RegisteNetTransaction(20.0f, tmpClient, 143, 144);//T_ItemReinforce
            _RegisteNetTransaction(20.0f, tmpClient, 145, 146);//T_ItemGemChange
            _RegisteNetTransaction(20.0f, tmpClient, 139, 140);//T_ItemExchangePiece

            _RegisteNetTransaction(20.0f, tmpClient, 501, 502);//重新进入该消息
            _RegisteNetTransaction(20.0f, tmpClient, 509, 510);//选角进入遭遇战

            _RegisteNetTransaction(20.0f, tmpClient, 495, 496);//T_LevelFailed
            _RegisteNetTransaction(20.0f, tmpClient, 491, 492);//T_LevelAttackAreaEnd
            _RegisteNetTransaction(20.0f, tmpClient, 506, 507);//玩家开始移动
            _RegisteNetTransaction(20.0f, tmpClient, 503, 504);//T_LevelRoleMove
            _RegisteNetTransaction(20.0f, tmpClient, 497, 498);//T_LevelSucceed
            _RegisteNetTransaction(20.0f, tmpClient, 493, 494);//T_LevelAttackAreaStart
            _RegisteNetTransaction(20.0f, tmpClient, 511, 512);//玩家抵达确认


            _RegisteNetTransaction(20.0f, tmpClient, 499, 500);

            _RegisteNetTransaction(20.0f, tmpClient, 220, 230);//T_CharacterReplaceChip

            _RegisteNetTransaction(20.0f, tmpClient, 207, 208);//T_CharacterSell

            _RegisteNetTransaction(20.0f, tmpClient, 583, 584);//T_MaterialGet

            _RegisteNetTransaction(20.0f, tmpClient, 361, 362);//T_GFUnitLock
            _RegisteNetTransaction(20.0f, tmpClient, 363, 364);//T_GFUnitDecompose
            _RegisteNetTransaction(20.0f, tmpClient, 365, 366);//T_GFUnitGetFromDecompose
            _RegisteNetTransaction(20.0f, tmpClient, 202, 203);

            _RegisteNetTransaction(20.0f, tmpClient, 231, 232);//T_HoradricForge
            _RegisteNetTransaction(20.0f, tmpClient, 218, 219);//T_CharacterPickrobotBreak
            _RegisteNetTransaction(20.0f, tmpClient, 432, 433);//T_ABACharacterRefresh

            _RegisteNetTransaction(20.0f, tmpClient, 330, 331);//发红包				

            _RegisteNetTransaction(20.0f, tmpClient, 239, 240);//出售所有垃圾芯片（0级/没有镶嵌在角色身上/并且未锁定的所有芯片）

            _RegisteNetTransaction(20.0f, tmpClient, 68, 69);//活动相关

            _RegisteNetTransaction(20.0f, tmpClient, 30, 31);//T_CharacterChipReinforce

            _RegisteNetTransaction(20.0f, tmpClient, 193, 194);//签到

            _RegisteNetTransaction(20.0f, tmpClient, 1305, 1306);//T_Sign

            _RegisteNetTransaction(20.0f, tmpClient, 141, 142);//T_ItemUnEquip

            _RegisteNetTransaction(20.0f, tmpClient, 16, 17);//碎片兑换机器人

            _RegisteNetTransaction(20.0f, tmpClient, 54, 55);//扫荡
            _RegisteNetTransaction(20.0f, tmpClient, 34, 35);//进入遭遇战
            _RegisteNetTransaction(20.0f, tmpClient, 553, 554);//双倍活动
            _RegisteNetTransaction(20.0f, tmpClient, 551, 552);//vip

            _RegisteNetTransaction(20.0f, tmpClient, 249, 250);//一键拆装芯片
            _RegisteNetTransaction(20.0f, tmpClient, 135, 136);//穿戴装备

            _RegisteNetTransaction(20.0f, tmpClient, 269, 270);//（777）升级玩家等级
            _RegisteNetTransaction(20.0f, tmpClient, 162, 163);//碎片兑换装备
            _RegisteNetTransaction(20.0f, tmpClient, 267, 268);//升级武器
            _RegisteNetTransaction(20.0f, tmpClient, 643, 644);//一键售卖垃圾
            _RegisteNetTransaction(20.0f, tmpClient, 1138, 1139);//稀有碎片库
            _RegisteNetTransaction(20.0f, tmpClient, 58, 59);//商城信息
            _RegisteNetTransaction(20.0f, tmpClient, 95, 96);//抽卡

            _RegisteNetTransaction(20.0f, tmpClient, 236, 237);//同伴升阶

            _RegisteNetTransaction(20.0f, tmpClient, 195, 196);//显示防沉迷倒计时
            _RegisteNetTransaction(20.0f, tmpClient, 530, 531);//快速拆装

            _RegisteNetTransaction(20.0f, tmpClient, 436, 437);

            _RegisteNetTransaction(20.0f, tmpClient, 434, 435);//注册统计标签

            _RegisteNetTransaction(20.0f, tmpClient, 88, 89);

            _RegisteNetTransaction(20.0f, tmpClient, 241, 242);//创建公会

            _RegisteNetTransaction(20.0f, tmpClient, 325, 326);

            _RegisteNetTransaction(20.0f, tmpClient, 328, 329);//请求公会日志

            _RegisteNetTransaction(20.0f, tmpClient, 221, 222);//请求宣战

            _RegisteNetTransaction(20.0f, tmpClient, 11, 12);//请求占领

            _RegisteNetTransaction(20.0f, tmpClient, 36, 37);//战力活动
            _RegisteNetTransaction(20.0f, tmpClient, 26, 63);//C_SelectRole服务器章节信息
            _RegisteNetTransaction(20.0f, tmpClient, 24, 25);
            _RegisteNetTransaction(20.0f, tmpClient, 27, 28);
            _RegisteNetTransaction(20.0f, tmpClient, 669, 670);//商店分页购买 StoreBuy
            _RegisteNetTransaction(20.0f, tmpClient, 666, 667);//创建公会 CreateGang
            _RegisteNetTransaction(20.0f, tmpClient, 662, 663);//公会列表 GangList
            _RegisteNetTransaction(20.0f, tmpClient, 664, 665);//申请公会 GangApply
            _RegisteNetTransaction(20.0f, tmpClient, 671, 672);//公会审批 GangApprove
            _RegisteNetTransaction(20.0f, tmpClient, 673, 674);//公会管理 GangManage

            _RegisteNetTransaction(20.0f, tmpClient, 1204, 1205);//OpenEntity

            _RegisteNetTransaction(20.0f, tmpClient, 97, 98);//领取必中卡补偿
            _RegisteNetTransaction(20.0f, tmpClient, 56, 57);//专属钻石
            _RegisteNetTransaction(20.0f, tmpClient, 204, 205);//购买体力
            _RegisteNetTransaction(20.0f, tmpClient, 164, 165);//领取成长基金
            _RegisteNetTransaction(20.0f, tmpClient, 1132, 1133);//VIP等级请求
            _RegisteNetTransaction(20.0f, tmpClient, 1134, 1135);//领取VIP等级奖励
            _RegisteNetTransaction(20.0f, tmpClient, 115, 116);//换绑邮箱
            _RegisteNetTransaction(20.0f, tmpClient, 13, 14);//通知
            _RegisteNetTransaction(20.0f, tmpClient, 93, 94);//改名

            _RegisteNetTransaction(20.0f, tmpClient, 120009, 120010);// 向server 拿 第三方sdk数据
            _RegisteNetTransaction(20.0f, tmpClient, 827, 828);// 竞技场通知
            _RegisteNetTransaction(20.0f, tmpClient, 829, 830);// 每日推荐
            _RegisteNetTransaction(20.0f, tmpClient, 287, 288);// 钻石购买

            _RegisteNetTransaction(20.0f, tmpClient, 2000, 2001);// 黑名单 查询
            _RegisteNetTransaction(20.0f, tmpClient, 2002, 2003);// 拉黑
            _RegisteNetTransaction(20.0f, tmpClient, 2004, 2005);// 踢人
            _RegisteNetTransaction(20.0f, tmpClient, 2006, 2007);// 解封
            
            
            _RegisteNetTransaction(20.0f, tmpClient, 301, 302);// 微信广告奖励
            _RegisteNetTransaction(20.0f, tmpClient, 1262, 1263);// 体力免费恢复奖励
            
            
            
            _RegisteNetTransaction(20.0f, tmpClient, 534, 535);// 扫荡活动 请求活动状态
            
            
            _RegisteNetTransaction(20.0f, tmpClient, 821, 822);// 购买仓库
            _RegisteNetTransaction(20.0f, tmpClient, 823, 824);// 开始制造
            
            _RegisteNetTransaction(20.0f, tmpClient, 121000, 121001);
            _RegisteNetTransaction(20.0f, tmpClient, 121002, 121003);
            _RegisteNetTransaction(20.0f, tmpClient, 121004, 121005);
            
            _RegisteNetTransaction(20.0f, tmpClient, 1265, 1266);// 请求外部资源
            _RegisteNetTransaction(20.0f, tmpClient, 3302, 3303);// 请求问卷
            _RegisteNetTransaction(20.0f, tmpClient, 3304, 3305);// 提交问卷
            _RegisteNetTransaction(20.0f, tmpClient, 3352, 3353);
            _RegisteNetTransaction(20.0f, tmpClient, 3307, 3308); // 提交分享完成
            _RegisteNetTransaction(20.0f, tmpClient, 3309, 3310); // 领取问卷奖励

            _RegisteNetTransaction(20.0f, tmpClient, 3406, 3407); //badvpn authkey
            _RegisteNetTransaction(20.0f, tmpClient, 3403, 3404); //BadVPN 考核
            _RegisteNetTransaction(20.0f, tmpClient, 75, 76); // 内购充值
            _RegisteNetTransaction(20.0f, tmpClient, 589, 590);//排位赛homepage
            _RegisteNetTransaction(20.0f, tmpClient, 592, 593);//排位赛刷新对阵
            _RegisteNetTransaction(20.0f, tmpClient, 946, 947);//排位赛 startsdk
            _RegisteNetTransaction(20.0f, tmpClient, 11001047, 11001048);//重返遭遇战请求
            
            
            _RegisteNetTransaction(20.0f, tmpClient, 121903, 121904);//老玩家通行证
            _RegisteNetTransaction(20.0f, tmpClient, 121905, 121906);//请求新手礼包 C_TXZTaskList
            _RegisteNetTransaction(20.0f, tmpClient, 121907, 121908);//领取新手礼包 C_TXZTaskGet
            _RegisteNetTransaction(20.0f, tmpClient, 121909, 121910);//新手礼包红点提示
            _RegisteNetTransaction(20.0f, tmpClient, 122000, 122001);//降阶飞升
            _RegisteNetTransaction(20.0f, tmpClient, 122008, 122009);//请求当前降阶状态
            _RegisteNetTransaction(20.0f, tmpClient, 122010, 122011);//请求商店降阶信息
            _RegisteNetTransaction(20.0f, tmpClient, 122016, 122017);//请求商店降阶奖励
            
            
            _RegisteNetTransaction(20.0f, tmpClient, 122103, 122104);// 请求赛季可购买卡包
            _RegisteNetTransaction(20.0f, tmpClient, 122105, 122106); // 请求赛季任务列表

            // Reconnect handlers are bound to this specific client and attached before Connect,
            // like the transactions.
            ClientReconnectHandlers handlers = new ClientReconnectHandlers(tmpClient);
            tmpClient.SetReconnectHandlers(handlers);

            // With an SDK login, the caller's username and password are replaced. The username
            // becomes the SDK uid, or the SDK token for the two SDK types tested below, and the
            // password becomes the SDK pwd.
            if (MessageListenerManager.Instance.HasSdk)
            {
                MessageListenerManager.UserLoginInfo userLogin = MessageListenerManager.Instance.UserLogin;
                username = userLogin.uid;
                if (MessageListenerManager.Instance.UserLogin.sdktype == MessageListenerManager.SDKType.SDK_UC ||
                    MessageListenerManager.Instance.UserLogin.sdktype == MessageListenerManager.SDKType.SDK_360)
                {
                    username = MessageListenerManager.Instance.UserLogin.token;
                }

                password = MessageListenerManager.Instance.UserLogin.pwd;
            }

            // These values are read back later by ResponseLogin through GetUserName and
            // GetUserPass, so this is where the login credentials are fixed.
            _lanraRelClient.SetServerAddr(addr, port);
            _lanraRelClient.SetUserPass(username, password);
            // Connect is the last step, after all setup. ResponseLogin checks Connected before it
            // sends anything.
            _lanraRelClient.Connect();
        }


        private void _OnSocketError(int errorCode)
        {
            // The null check covers the case where nobody has subscribed; invoking an empty event
            // would throw.
            if (OnSocketError != null)
            {
                OnSocketError(errorCode);
            }
        }

        /// <summary>
        /// Builds a NetTransaction from the sent type, the reply types and the timeout. While the
        /// transaction runs, the shared waiting mask is shown, and it is hidden when the
        /// transaction finishes. Every call in this file passes exactly one reply type through the
        /// params array.
        /// </summary>
        private static void _RegisteNetTransaction(float timeout, LanraRelClient client, int stype, params int[] rtypes)
        {
            NetTransaction transaction = new NetTransaction(stype, rtypes, timeout);
            // Show and Hide are attached as a pair, so each start of a transaction is matched by a
            // hide on finish.
            transaction.onStarted += NetTransationMask.Show;
            transaction.onFinished += NetTransationMask.Hide;
            client.AddNetTranscation(transaction);
        }
        
        private string GetIosPushDeviceToken(byte[] bytes)
        {
            // A null array gives an empty string. An empty array also ends up empty, because the
            // loop below never runs.
            if (bytes == null)
            {
                return string.Empty;
            }

            // BitConverter writes bytes as upper-case pairs joined by dashes. For example, {0xAB,
            // 0x01} becomes "AB-01", then "AB01" once the dashes are removed, and "ab01" after
            // ToLower.
            string s = BitConverter.ToString(bytes).Replace("-", String.Empty);
            char[] chars = s.ToLower ().ToCharArray();

            string hex = string.Empty;

            for (int i = 0; i < s.Length; i++)
            {
                hex += chars[i];
                // A space follows every eighth hex character but never the last one. For example,
                // 8 bytes give 16 characters formatted as "xxxxxxxx xxxxxxxx", with no trailing
                // space.
                if ((i + 1) % 8 == 0 && i != s.Length - 1)
                {
                    hex += " ";
                }
            }

            return hex;
        }

        // 发送登入握手消息
        public void ResponseLogin()
        {
            // Sending requires a client that reports Connected. Otherwise only the error message
            // is written and no bean goes out. The message text indicates this step answers the
            // server's challenge notify.
            if (_lanraRelClient != null && _lanraRelClient.Connected)
            {
                // The data version defaults to 1 when the config file is missing, and otherwise
                // takes ServerTrueVersion.
                int result = 1;
                var configFile = ConfigFileTools.Instance.ConfigFile;
                if (configFile == null)
                {
                    Console.Error.WriteLine("configFile == null return 1...");
                }
                else
                {
                    result = configFile.ServerTrueVersion;
                }
                
                var bean = Response.create();
                bean.username = _lanraRelClient.GetUserName();
                // The response field is computed by Util.calcResponse from the stored password and
                // the nonce the client currently holds, so it depends on the credentials chosen in
                // ApplyLogin.
                bean.response = Util.calcResponse(_lanraRelClient.GetUserPass(), _lanraRelClient.GetNonce());
                bean.isauto = 0;
                
                // The SDK-related fields start empty or zero, so a login without an SDK still
                // sends defined values. platform and os are only filled in when an SDK is present.
                bean.token = string.Empty;
                bean.agent = string.Empty;
                bean.appId = string.Empty;
                bean.sdkType = 0;
                bean.startMS = StartMS;
                bean.dataVersion = result;
                bean.mac = UnityEngine.SystemInfo.deviceUniqueIdentifier;
                bean.deviceToken = string.Empty;
                Console.WriteLine("deviceToken" + bean.deviceToken);

                // With an SDK, the token, agent, appId, sdkType, platform and os come from the SDK
                // login info. The username is also replaced by the uid, even though ApplyLogin may
                // have stored the token as the username.
                if (MessageListenerManager.Instance.HasSdk)
                {
                    var info = MessageListenerManager.Instance.UserLogin;
                    bean.token = info.token;
                    bean.agent = info.agent;
                    bean.appId = info.appid;
                    bean.sdkType =(int) info.sdktype;
                    //sdkType, platform, os
                    bean.platform = info.sdkName;
                    bean.os = info.os;
                    bean.username = info.uid;
                }
                // This runs after the SDK branch, so agent always ends up as the configured
                // region's enum name, whether or not an SDK value was set above.
                bean.agent = ConfigFileTools.Instance.ConfigFile.sdk_region.ToString();
                // Sent through SendDirect, not a registered transaction, so no waiting mask is
                // shown for this message.
                SendDirect(bean);
                Console.WriteLine("send login response!!!");
                Console.WriteLine("Unique.SystemInfo.deviceUniqueIdentifier = " + UnityEngine.SystemInfo.deviceUniqueIdentifier
    + ", token = " + bean.agent+", dataversion = "+bean.dataVersion);
            }
            else
            {
                Console.Error.WriteLine("Receive LANRAREL_CHALLENGE_NOTIFY should in _lanraRelClient connected state!!!");
            }
        }

        /// <summary>
        /// Clears the client the same way as Dispose, and also resets StartMS so the next login
        /// starts from 0 unless it is set again.
        /// </summary>
        public void ApplyLogout()
        {
            os.dispose(ref _lanraRelClient);
            StartMS = 0;
        }

        private void _TickKeepAlive(float deltaTime)
        {
            // The elapsed time keeps adding up while the state is Disconnected. As soon as the
            // state leaves Disconnected, a KeepAlive goes out if the interval has already passed.
            _lastKeepAliveTime += deltaTime;
            // Only called from Tick after the null check, so _lanraRelClient is non-null here and
            // GetNetStateType reports the client's own state.
            if (_lastKeepAliveTime >= NetCommon.keepAliveInterval && GetNetStateType() != NetStateType.Disconnected)
            {
                // Reset to zero rather than reduced by the interval, so any overshoot is dropped.
                // For example, with a 5-second interval and a tick arriving at 5.3 s, the next
                // send comes 5 s after that tick.
                _lastKeepAliveTime = 0.0f;
                KeepAlive bean = KeepAlive.create();
                _lanraRelClient.SendDirect(bean);
            }
        }

        public NetStateType GetNetStateType()
        {
            if (_lanraRelClient != null)
            {
                return _lanraRelClient.GetNetStateType();
            }

            // Having no client counts as Disconnected, so callers never need to check for null
            // themselves.
            return NetStateType.Disconnected;
        }

        


        public LanraRelClient GetNetClient()
        {
            // May return null before the first login or after logout or dispose, so callers must
            // check the result.
            return _lanraRelClient;
        }

    }
}
