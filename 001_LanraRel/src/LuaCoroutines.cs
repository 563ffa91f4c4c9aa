/*
 * Drives a Lua coroutine from Unity's frame loop. Start loads the script, wraps its myFunc in a
 * LuaThread and starts it; each Update then resumes the thread until it is dead, and after that
 * drops it. The script prints fib(0) to fib(10), that is 0 to 55, which is eleven prints with a
 * one-second wait after each, so the run spans about eleven seconds of frames.
 */
using LuaInterface;
using UnityEngine;
public class LuaCoroutines : MonoBehaviour
{
	private string script = "\n            luanet.load_assembly('UnityEngine')\n            local Time = luanet.import_type('UnityEngine.Time')\n\n            -- This yields every frame that the global game time is still less than the desired timestamp\n            function waitSeconds(t)\n                local timeStamp = Time.time + t\n                while Time.time < timeStamp do\n                    coroutine.yield()\n                end\n            end\n\n            function fib(n)\n                local a, b = 0, 1\n                while n > 0 do\n                    a, b = b, a + b\n                    n = n - 1\n                end\n\n                return a\n            end\n\n            function myFunc()\n                print('Coroutine started')\n                local i = 0\n                for i = 0, 10, 1 do\n                    print(fib(i))\n                    waitSeconds(1)\n                end\n                print('Coroutine ended')\n            end\n        ";
	private LuaThread co;
	private void Start()
	{
		LuaState luaState = new LuaState();
		luaState.DoString(this.script);
		LuaFunction func = luaState.GetFunction("myFunc");
		this.co = new LuaThread(luaState, func);
		this.co.Start();
	}
	private void Update()
	{
		if (this.co == null)
		{
			return;
		}
		if (this.co.IsDead())
		{
			MonoBehaviour.print("Coroutine has exited.");
			// Clearing co makes later Updates return at once, so the exit message prints only
			// once.
			this.co = null;
		}
		else
		{
			this.co.Resume();
		}
	}
}
