/*
 * Connects the Lua networking path to a real loopback socket. The script defines the
 * lua_process_net callbacks, NetLuaInterface.Init picks them up, and GameLanraRelManager logs in
 * to a TcpListener acting as the server. Frames written by the peer are polled through UniqueMain
 * and the manager until Lua has recorded a bean, and a bean sent from Lua is then read back off
 * the socket. The finally block undoes the static state this leaves behind.
 */
using System.Net;
using System.Net.Sockets;
using Client;
using LanraRel;
using LanraRel.Bean;
using Lua;
using UnityEngine;
using Xunit;

namespace Tests.LuaWraps
{
    /// <summary>
    /// Lua-side networking as the game joins it: LuaManager.Init binds NetLuaInterface, the
    /// scripts' lua_process_net table is found by NetLuaInterface.Init, and beans travel through
    /// GameLanraRelManager's client over a socket to a peer on 127.0.0.1.
    /// </summary>
    public class NetLuaInterfaceTests
    {
        /// <summary>
        /// Only type 5001 counts as a Lua bean. parse_lua_bean copies len bytes into a string and
        /// raises an error when the first character is '!', and lua_bean_on_process appends
        /// "type:text" to got.
        /// </summary>
        const string Script = @"
            got = {}
            lua_process_net = {
                is_lua_bean_process = function(t) return t == 5001 end,
                manual_add_lua_protocol_func = function() LanraRel.NetLuaInterface.updateAllLuaProtocol(5001) end,
                parse_lua_bean = function(t, buf, len)
                    local s = {}
                    for i = 0, len - 1 do s[#s + 1] = string.char(buf:GetValue(i)) end
                    if s[1] == '!' then error('unreadable bean') end
                    return { type = t, text = table.concat(s) }
                end,
                lua_bean_on_process = function(bean) got[#got + 1] = bean.type .. ':' .. bean.text end,
            }";

        static byte[] Frame(int type, byte[] body)
        {
            OctetsStream os = new OctetsStream().marshalUInt(type).marshalUInt(body.Length);
            os.append(body, 0, body.Length);
            return os.getBytes();
        }

        static byte[] Frame(IBean bean)
        {
            // A bean's frame body is whatever its marshal writes into an empty stream.
            return Frame(bean.Type(), bean.marshal(new OctetsStream()).getBytes());
        }

        [Fact]
        public void BeansTravelBetweenTheSocketAndTheLuaFunctions()
        {
            // Port 0 lets the system choose a free port; ApplyLogin reads it back from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            GameLanraRelManager net = new GameLanraRelManager();
            try
            {
                using (PlayerLoop.Isolate())
                {
                    Game._InitLua();
                    for (int i = 0; i < 10 && !LuaManager.Instance.IsInited(); i++) PlayerLoop.Step(1f / 30f);
                    // The script must run before NetLuaInterface.Init, since Init looks up
                    // lua_process_net in this state.
                    LuaManager.Instance.GetLuaState().DoString(Script);
                    NetLuaInterface.Init();
                    Unique.UniqueMain.Instance.Init();
                    // The timings GameMetadataManager takes from NetworkConfig.
                    NetCommon.Init(3, 5f, 5f, new int[0], 30f, 30f, 60f, 30f);

                    // ApplyLogin connects to the listener, and AcceptTcpClient waits for that
                    // connection.
                    net.ApplyLogin("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "tester", "pw");
                    using (TcpClient peer = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = peer.GetStream();
                        // The two login replies come first, then a 5001 bean with body "!" (byte
                        // 33) that parse_lua_bean rejects, then "hello".
                        foreach (byte[] frame in new[] { Frame(new UserLoginRe()), Frame(new RoleLoginRe()), Frame(5001, new byte[] { 33 }), Frame(5001, System.Text.Encoding.ASCII.GetBytes("hello")) })
                        {
                            stream.Write(frame, 0, frame.Length);
                        }
                        object[] got = null;
                        // Polls up to 100 times with 10 ms sleeps, about one second in all,
                        // ticking both loops until got holds an entry.
                        for (int i = 0; i < 100; i++)
                        {
                            System.Threading.Thread.Sleep(10);
                            Unique.UniqueMain.Instance.Tick(0.01f);
                            net.Tick(0.01f);
                            got = LuaManager.Instance.GetLuaState().DoString("return #got, got[1]");
                            if ((double)got[0] > 0) break;
                        }
                        // A Lua error on one bean is logged; the beans after it still reach Lua.
                        Assert.Equal(new object[] { 1.0, "5001:hello" }, got);

                        // Two characters a byte, from their low nibbles: "6869" is "hi".
                        LuaManager.Instance.GetLuaState().DoString("LanraRel.NetLuaInterface.sendLuaBean('6869', 2, 5002, 9)");
                        // The timeout keeps the Read below from waiting indefinitely when nothing
                        // arrives.
                        peer.ReceiveTimeout = 2000;
                        byte[] buffer = new byte[256];
                        int read = stream.Read(buffer, 0, buffer.Length);
                        OctetsStream os = new OctetsStream(buffer, 0, read);
                        Assert.Equal(5002, os.unmarshalUInt());
                        Assert.Equal(2, os.unmarshalUInt());
                        Assert.Equal("hi", System.Text.Encoding.ASCII.GetString(buffer, os.position(), 2));
                    }
                }
            }
            finally
            {
                net.Dispose();
                // Resets NetCommon's timings to zeros and null after the test.
                NetCommon.Init(0, 0f, 0f, null, 0f, 0f, 0f, 0f);
                listener.Stop();
                // Removes 5001 from NetManager's static protocol ids so it does not carry over
                // into other tests.
                NetManager.luaProcotolIds.Remove(5001);
                Unique.UniqueMain.Instance.Dispose();
                // NetLuaInterface keeps its functions in statics: leave it none of the state disposed below.
                LuaManager.Instance.GetLuaState()?.DoString("lua_process_net = { manual_add_lua_protocol_func = function() end }");
                // Running Init again makes NetLuaInterface pick up the stub table in place of the
                // test's functions.
                NetLuaInterface.Init();
                LuaManager.Instance.Dispose();
            }
        }
    }
}
