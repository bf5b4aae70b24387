-- The game's Lua entry: LuaManager.Start runs this file once LuaBinder has bound the C# classes,
-- then calls Main(), which logs through the bound ViDebuger that Lua is up. Hero spell scripts arrive later in their own bundles.
function Main()
	ViDebuger.Notice("Lua Main")
end
