-- A script file for the ScriptsFromFile sample: plain Lua plus a C# object through luanet.
local function square(n) return n * n end
print('script file running', square(12))
luanet.load_assembly('UnityEngine')
local Vector3 = luanet.import_type('UnityEngine.Vector3')
local v = Vector3(1, 2, 3)
print('vector', v.x, v.y, v.z, v.magnitude)
