-- The game's Lua entry: LuaManager.Start runs this file once LuaBinder has bound the C# classes,
-- then calls Main(). Hero spell scripts arrive later in their own bundles.
function Main()
end
