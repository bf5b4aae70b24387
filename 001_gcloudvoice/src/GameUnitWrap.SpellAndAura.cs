public partial class GameUnitWrap
{
	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// callback on ahead-of-time compiled targets. The int it returns tells Lua how many values
	/// were pushed as results. This method pushes nothing, so it returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCachePos(System.IntPtr L)
	{
		// Everything that can fail sits inside this try: the argument checks, the casts and the
		// GameUnit call. A managed exception is therefore never left to unwind through the native
		// Lua frames.
		try
		{
			// Stack slot 1 holds the unit itself, as with the Lua call unit:SetCachePos(pos), so a
			// count of 2 means the unit plus one argument. A different count raises a Lua error
			// before the unit is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// CheckObject raises a Lua error when slot 2 is not a ViInt3, so the cast that follows
			// cannot receive a value of another type.
			ViInt3 arg0 = (ViInt3)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViInt3));
			obj.SetCachePos(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			// Turns the caught exception into a Lua error for the script that made the call. The
			// returned value only satisfies the LuaCSFunction signature.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearCachePos(System.IntPtr L)
	{
		try
		{
			// A count of 1 means the unit alone. Passing any extra argument from Lua is an error
			// rather than being ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.ClearCachePos();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCacheSpellHandle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The second slot must hold a SpellHandleInterface object. Unlike the position setter
			// above, this setter receives a handle object.
			SpellHandleInterface arg0 = (SpellHandleInterface)LuaInterface.ToLua.CheckObject(L, 2, typeof(SpellHandleInterface));
			obj.SetCacheSpellHandle(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearCacheSpellHandle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.ClearCacheSpellHandle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddCacheEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Only objects that CheckObject accepts as EffectInterface are passed on to
			// AddCacheEffect.
			EffectInterface arg0 = (EffectInterface)LuaInterface.ToLua.CheckObject(L, 2, typeof(EffectInterface));
			obj.AddCacheEffect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EndCacheEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Takes no argument besides the unit, so it works on whatever state the unit already
			// holds.
			obj.EndCacheEffect();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSlot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// luaL_checknumber returns a double, and also accepts a string that Lua can convert to
			// a number. The int cast then truncates toward zero, so a slot of 1.9 becomes 1 and
			// -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SkillSlot o = obj.GetSlot(arg0);
			// The SkillSlot goes back to Lua as an object reference, and the return of 1 tells Lua
			// that this single value is the result.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRalation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Both the caller and the other unit must be GameUnit objects. The integer result is
			// pushed unchanged for Lua to interpret.
			GameUnit arg0 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameUnit));
			int o = obj.GetRalation(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsMatchRalation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Argument order is unit, integer, other unit. Swapping the last two arguments in Lua
			// fails the type checks instead of being reordered.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GameUnit arg1 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 3, typeof(GameUnit));
			bool o = obj.IsMatchRalation(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsMatchNature(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GameUnit arg1 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 3, typeof(GameUnit));
			// Has the same shape as IsMatchRalation just above, so the Lua caller sees a plain
			// boolean.
			bool o = obj.IsMatchNature(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsMatch(System.IntPtr L)
	{
		try
		{
			// IsMatch has several C# overloads, so the binding reads the raw argument count, self
			// included, and chooses an overload by count and types. It does not check for one
			// fixed arity.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The branches are tried in order and the first whose CheckTypes passes wins. Putting
			// a looser type test earlier would hide the later overloads.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(ViSealedDataTypeStruct)))
			{
				// ToObject is used here without a further check, because CheckTypes has already
				// confirmed the types of slots 1 and 2.
				GameUnit obj = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				ViSealedDataTypeStruct arg0 = (ViSealedDataTypeStruct)LuaInterface.ToLua.ToObject(L, 2);
				bool o = obj.IsMatch(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int)))
			{
				GameUnit obj = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				// For the same reason lua_tonumber is enough, with no luaL_check variant. The int
				// cast still truncates, so 3.8 selects 3.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				bool o = obj.IsMatch(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(StateConditionStruct)))
			{
				GameUnit obj = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				// Same two-argument shape as the branches above, but the second slot must be a
				// StateConditionStruct.
				StateConditionStruct arg0 = (StateConditionStruct)LuaInterface.ToLua.ToObject(L, 2);
				bool o = obj.IsMatch(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(UnitValueRange)))
			{
				GameUnit obj = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				// The value-range overload. It is reached only when slot 2 failed the three type
				// tests before it.
				UnitValueRange arg0 = (UnitValueRange)LuaInterface.ToLua.ToObject(L, 2);
				bool o = obj.IsMatch(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(GameUnit)))
			{
				GameUnit obj = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				GameUnit arg1 = (GameUnit)LuaInterface.ToLua.ToObject(L, 3);
				bool o = obj.IsMatch(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Reached when no branch matches, for example a wrong count or an argument of
				// another type. The message names the method so the Lua error shows which call was
				// rejected.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.IsMatch");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Upgrade(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Slot 2 is truncated to an int. Slot 3 must be a real Lua boolean, because
			// luaL_checkboolean raises an error for numbers or nil instead of treating them as
			// truthy.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			// The boolean returned by Upgrade is handed straight back to Lua as the call's only
			// result.
			bool o = obj.Upgrade(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenSkills(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// OpenSkills and CloseSkills take only the unit and push nothing, so Lua gets no sign
			// of success.
			obj.OpenSkills();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CloseSkills(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CloseSkills();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetPassivitySkills(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Called for its effect only. Any failure inside reaches Lua only as an exception,
			// through the catch below.
			obj.ResetPassivitySkills();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OpenDmgReduction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Slot 2 is read as a number and truncated before OpenDmgReduction receives it, so a
			// script value of 25.9 arrives as 25.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OpenDmgReduction(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CloseDmgReduction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CloseDmgReduction();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDmgReduction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// lua_pushinteger pushes the C# int as a Lua integer, so Lua receives a whole number
			// with no fractional part.
			int o = obj.GetDmgReduction();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddAura(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The type check uses the closed generic ViRefNode2<UnitAura>. A node built for
			// another element type, such as the hit-effect node below, is rejected.
			ViRefNode2<UnitAura> arg0 = (ViRefNode2<UnitAura>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefNode2<UnitAura>));
			obj.AddAura(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddHitEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Accepts only ViRefNode2<UnitHitEffect>, which mirrors AddAura but for hit effects.
			ViRefNode2<UnitHitEffect> arg0 = (ViRefNode2<UnitHitEffect>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefNode2<UnitHitEffect>));
			obj.AddHitEffect(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearHitEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Takes no argument, so ClearHitEffect receives nothing to select which hit effects it
			// clears.
			obj.ClearHitEffect();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAura(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.ClearAura();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddImmunity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The immunity value passes through the same truncating number conversion.
			// AddImmunity, DelImmunity and HasImmunity all receive an int built this way, so Lua
			// values that truncate alike reach them as the same number.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.AddImmunity(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DelImmunity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.DelImmunity(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HasImmunity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The result of HasImmunity is pushed as a Lua boolean, which is the single value the
			// script receives.
			bool o = obj.HasImmunity(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CloseAuraBySign(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The sign is a truncated number, unlike CloseAuraByType below, which expects an
			// AuraTypeStruct object.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.CloseAuraBySign(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CloseAuraByType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// CloseAuraByType is given a struct object, so a plain number from Lua fails
			// CheckObject here.
			AuraTypeStruct arg0 = (AuraTypeStruct)LuaInterface.ToLua.CheckObject(L, 2, typeof(AuraTypeStruct));
			obj.CloseAuraByType(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CloseAuraByChannel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The channel is again a truncated number.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.CloseAuraByChannel(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSpellCast(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Takes only the unit. Nothing is pushed, and no Lua-side result comes back from it.
			obj.OnSpellCast();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CancelSpell(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			obj.CancelSpell();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitSpellTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must be an ApplyTarget object. InitSpellTarget and Spell below take the same
			// integer and target pair in the same order.
			ApplyTarget arg1 = (ApplyTarget)LuaInterface.ToLua.CheckObject(L, 3, typeof(ApplyTarget));
			obj.InitSpellTarget(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsUpgrade(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The upgrade query reuses the truncated-integer argument pattern and returns one
			// boolean.
			bool o = obj.IsUpgrade(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsSkillThree(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Takes no argument besides the unit and returns a single boolean.
			bool o = obj.IsSkillThree();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUpgradeCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// GetUpgradeCount and GetSpellRange push plain integers, each as the one return value.
			int o = obj.GetUpgradeCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpellRange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			int o = obj.GetSpellRange();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PrepareSkillSpell(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// Called for its effect only, with nothing pushed.
			obj.PrepareSkillSpell();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSkillSpell(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// ChangeSkillSpell takes two separately checked numbers, in slots 2 and 3. Each one is
			// truncated on its own before the call.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeSkillSpell(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Spell(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Same argument layout as InitSpellTarget: unit, truncated integer, then an
			// ApplyTarget object.
			ApplyTarget arg1 = (ApplyTarget)LuaInterface.ToLua.CheckObject(L, 3, typeof(ApplyTarget));
			obj.Spell(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ExecCacheSkill(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// ExecCacheSkill receives a SpellStruct object, not a numeric value.
			SpellStruct arg0 = (SpellStruct)LuaInterface.ToLua.CheckObject(L, 2, typeof(SpellStruct));
			obj.ExecCacheSkill(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearSpellCD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// The number is truncated before ClearSpellCD receives it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ClearSpellCD(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpellValue(System.IntPtr L)
	{
		try
		{
			// GetSpellValue is static in C#, so slot 1 is an ordinary GameUnit argument, not a
			// receiver. The count and the array element types decide which overload runs.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(ViStaticArray<SpellRefValueStruct>)))
			{
				GameUnit arg0 = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				ViStaticArray<SpellRefValueStruct> arg2 = (ViStaticArray<SpellRefValueStruct>)LuaInterface.ToLua.ToObject(L, 3);
				// Only the three-argument overload returns a value, so only this branch pushes an
				// integer and returns 1.
				int o = GameUnit.GetSpellValue(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(ViStaticArray<ViForeignKeyStruct<HitEffectStruct>>), typeof(ViStaticArray<EffectValue>)))
			{
				GameUnit arg0 = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				ViStaticArray<ViForeignKeyStruct<HitEffectStruct>> arg2 = (ViStaticArray<ViForeignKeyStruct<HitEffectStruct>>)LuaInterface.ToLua.ToObject(L, 3);
				ViStaticArray<EffectValue> arg3 = (ViStaticArray<EffectValue>)LuaInterface.ToLua.ToObject(L, 4);
				// This overload returns nothing to C#, so the branch returns 0 and the Lua caller
				// receives no value.
				GameUnit.GetSpellValue(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(GameUnit), typeof(int), typeof(ViStaticArray<ViForeignKeyStruct<AuraStruct>>), typeof(ViStaticArray<AuraValue>)))
			{
				GameUnit arg0 = (GameUnit)LuaInterface.ToLua.ToObject(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				ViStaticArray<ViForeignKeyStruct<AuraStruct>> arg2 = (ViStaticArray<ViForeignKeyStruct<AuraStruct>>)LuaInterface.ToLua.ToObject(L, 3);
				ViStaticArray<AuraValue> arg3 = (ViStaticArray<AuraValue>)LuaInterface.ToLua.ToObject(L, 4);
				// Same handling as the branch above, for the aura element types.
				GameUnit.GetSpellValue(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Raised when the count is not 3 or 4, or when the arrays do not match either pair
				// of element types.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameUnit.GetSpellValue");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDirectionPosition(System.IntPtr L)
	{
		try
		{
			// Static method with five Lua arguments. No receiver is involved, and slot 1 is a
			// MoveDirection, not a unit.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			MoveDirection arg0 = (MoveDirection)LuaInterface.ToLua.CheckObject(L, 1, typeof(MoveDirection));
			GameUnit arg1 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameUnit));
			GameUnit arg2 = (GameUnit)LuaInterface.ToLua.CheckObject(L, 3, typeof(GameUnit));
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The fifth argument supplies the starting value of the ref parameter that
			// GetDirectionPosition may update.
			ViInt3 o = (ViInt3)LuaInterface.ToLua.CheckObject(L, 5, typeof(ViInt3));
			// The position is passed by ref, so any change lives only in this local until it is
			// pushed back.
			bool o_r = GameUnit.GetDirectionPosition(arg0, arg1, arg2, arg3, ref o);
			LuaInterface.LuaDLL.lua_pushboolean(L, o_r);
			LuaInterface.ToLua.PushValue(L, o);
			// Lua receives two results in order: the boolean from the call, then the position
			// value after the call. Returning 2 tells Lua both are on the stack.
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearNormalState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameUnit obj = (GameUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameUnit));
			// ClearNormalState takes only the unit and pushes nothing back.
			obj.ClearNormalState();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
