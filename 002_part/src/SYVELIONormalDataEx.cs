/*
 * Connects a fixed list of property types to their serializer classes by storing method delegates
 * in the static slots of ViSerializer<T>, one closed generic type per property type. Start does
 * all of the work. It runs through 94 blocks in sequence, and each block fills five slots: two
 * from the type's Append method group and three from its Read method group. This class keeps no
 * state of its own, and every effect lands in the ViSerializer<T> statics, so Start must finish
 * before anything reads those slots. End assigns nothing and leaves the registrations in place.
 */
using YXTools;

/// <summary>
/// Being static, the class cannot be instantiated and declares no fields. Calling Start again only
/// rewrites the same ViSerializer&lt;T&gt; slots. Delegates built from the same static method with
/// no target compare equal, so a second call leaves each slot equal to what the first call stored.
/// </summary>
public static class SYVELIONormalDataEx
{
    /// <summary>
    /// Performs 470 assignments: 94 property types times five slots each. Each slot is set with
    /// plain assignment rather than +=, so a delegate the slot held before is replaced, not
    /// combined with the new one. Blocks touch disjoint closed types, so their order does not
    /// change the result. What matters is that the whole method has run before any caller relies on
    /// a slot, because while it runs the later blocks have not yet been assigned by this call.
    /// </summary>
    public static void Start()
    {
        // Int8Property's block shows the pattern every block follows. The two Append slots and the
        // three Read slots are filled from method groups on the class named after the type plus
        // Serializer. For each slot, the compiler resolves the method group against that slot's
        // delegate type. AppendExec and AppendDictionaryStringExec can therefore bind to different
        // Append overloads, and a statement compiles only if some overload fits.
        ViSerializer<Int8Property>.AppendExec = Int8PropertySerializer.Append;
		// ReadExec receives the Read overload whose parameters and return type match ReadExec's
		// delegate type. The same name on the next lines may bind to a different overload.
		ViSerializer<Int8Property>.ReadExec = Int8PropertySerializer.Read;
		// ReadStringExec reuses the name Read. Which overload it reaches depends on
		// ReadStringExec's delegate signature, not on its position among these lines.
		ViSerializer<Int8Property>.ReadStringExec = Int8PropertySerializer.Read;
		// This is the second of the two Append slots. If Int8PropertySerializer stopped offering
		// an overload that fits this slot's delegate type, this line would fail to compile, not a
		// call site elsewhere.
		ViSerializer<Int8Property>.AppendDictionaryStringExec = Int8PropertySerializer.Append;
		// This is the last of the three Read slots. After Start, a caller that invokes
		// ViSerializer<Int8Property>.ReadDictionaryStringExec reaches the Read overload bound
		// here.
		ViSerializer<Int8Property>.ReadDictionaryStringExec = Int8PropertySerializer.Read;
		
		// Static members of a generic type exist once per closed type, so
		// ViSerializer<UInt8Property> has its own five slots. The Int8Property assignments above
		// leave these untouched, and these leave those untouched.
		ViSerializer<UInt8Property>.AppendExec = UInt8PropertySerializer.Append;
		ViSerializer<UInt8Property>.ReadExec = UInt8PropertySerializer.Read;
		ViSerializer<UInt8Property>.ReadStringExec = UInt8PropertySerializer.Read;
		ViSerializer<UInt8Property>.AppendDictionaryStringExec = UInt8PropertySerializer.Append;
		ViSerializer<UInt8Property>.ReadDictionaryStringExec = UInt8PropertySerializer.Read;
		
		// Pointing this block at a different serializer class would change what every caller
		// reaches through ViSerializer<Int16Property>, while all other types stay as they are.
		ViSerializer<Int16Property>.AppendExec = Int16PropertySerializer.Append;
		ViSerializer<Int16Property>.ReadExec = Int16PropertySerializer.Read;
		ViSerializer<Int16Property>.ReadStringExec = Int16PropertySerializer.Read;
		ViSerializer<Int16Property>.AppendDictionaryStringExec = Int16PropertySerializer.Append;
		ViSerializer<Int16Property>.ReadDictionaryStringExec = Int16PropertySerializer.Read;
		
		// UInt16Property is a separate closed type from Int16Property. A signed and an unsigned
		// type may be served by entirely different Append and Read overloads without either block
		// knowing about the other.
		ViSerializer<UInt16Property>.AppendExec = UInt16PropertySerializer.Append;
		ViSerializer<UInt16Property>.ReadExec = UInt16PropertySerializer.Read;
		ViSerializer<UInt16Property>.ReadStringExec = UInt16PropertySerializer.Read;
		ViSerializer<UInt16Property>.AppendDictionaryStringExec = UInt16PropertySerializer.Append;
		ViSerializer<UInt16Property>.ReadDictionaryStringExec = UInt16PropertySerializer.Read;
		
		// Int32Property's slots are assigned only in this block of this method. Without these five
		// lines, ViSerializer<Int32Property> would keep whatever its slots held before Start ran.
		ViSerializer<Int32Property>.AppendExec = Int32PropertySerializer.Append;
		ViSerializer<Int32Property>.ReadExec = Int32PropertySerializer.Read;
		ViSerializer<Int32Property>.ReadStringExec = Int32PropertySerializer.Read;
		ViSerializer<Int32Property>.AppendDictionaryStringExec = Int32PropertySerializer.Append;
		ViSerializer<Int32Property>.ReadDictionaryStringExec = Int32PropertySerializer.Read;
		
		// UInt32Property follows the same five-line shape. Registering a type with fewer lines
		// would leave the omitted slot untouched by Start, not cleared.
		ViSerializer<UInt32Property>.AppendExec = UInt32PropertySerializer.Append;
		ViSerializer<UInt32Property>.ReadExec = UInt32PropertySerializer.Read;
		ViSerializer<UInt32Property>.ReadStringExec = UInt32PropertySerializer.Read;
		ViSerializer<UInt32Property>.AppendDictionaryStringExec = UInt32PropertySerializer.Append;
		ViSerializer<UInt32Property>.ReadDictionaryStringExec = UInt32PropertySerializer.Read;
		
		// Int64Property gets its own slots. Nothing in this method makes one slot's value depend
		// on another's, so each line can be changed in isolation.
		ViSerializer<Int64Property>.AppendExec = Int64PropertySerializer.Append;
		ViSerializer<Int64Property>.ReadExec = Int64PropertySerializer.Read;
		ViSerializer<Int64Property>.ReadStringExec = Int64PropertySerializer.Read;
		ViSerializer<Int64Property>.AppendDictionaryStringExec = Int64PropertySerializer.Append;
		ViSerializer<Int64Property>.ReadDictionaryStringExec = Int64PropertySerializer.Read;
		
		// UInt64Property's block works like the signed 64-bit one above it. Each slot binds by
		// delegate signature, so the compiler rejects the line if the serializer's overloads and
		// the slot's delegate type disagree.
		ViSerializer<UInt64Property>.AppendExec = UInt64PropertySerializer.Append;
		ViSerializer<UInt64Property>.ReadExec = UInt64PropertySerializer.Read;
		ViSerializer<UInt64Property>.ReadStringExec = UInt64PropertySerializer.Read;
		ViSerializer<UInt64Property>.AppendDictionaryStringExec = UInt64PropertySerializer.Append;
		ViSerializer<UInt64Property>.ReadDictionaryStringExec = UInt64PropertySerializer.Read;
		
		// FloatProperty's slots point into FloatPropertySerializer. The pairing rests only on the
		// naming convention. The compiler checks signatures, not whether the class is the intended
		// serializer for the type.
		ViSerializer<FloatProperty>.AppendExec = FloatPropertySerializer.Append;
		ViSerializer<FloatProperty>.ReadExec = FloatPropertySerializer.Read;
		ViSerializer<FloatProperty>.ReadStringExec = FloatPropertySerializer.Read;
		ViSerializer<FloatProperty>.AppendDictionaryStringExec = FloatPropertySerializer.Append;
		ViSerializer<FloatProperty>.ReadDictionaryStringExec = FloatPropertySerializer.Read;
		
		// StringProperty's three Read slots may bind to three distinct Read overloads, chosen one
		// by one from each slot's delegate type.
		ViSerializer<StringProperty>.AppendExec = StringPropertySerializer.Append;
		ViSerializer<StringProperty>.ReadExec = StringPropertySerializer.Read;
		ViSerializer<StringProperty>.ReadStringExec = StringPropertySerializer.Read;
		ViSerializer<StringProperty>.AppendDictionaryStringExec = StringPropertySerializer.Append;
		ViSerializer<StringProperty>.ReadDictionaryStringExec = StringPropertySerializer.Read;
		
		// The Ptr-named types get their own serializer classes and their own slots, separate from
		// the matching non-Ptr types. ViSerializer<Int8PtrProperty> and ViSerializer<Int8Property>
		// are different closed types with independent statics.
		ViSerializer<Int8PtrProperty>.AppendExec = Int8PtrPropertySerializer.Append;
		ViSerializer<Int8PtrProperty>.ReadExec = Int8PtrPropertySerializer.Read;
		ViSerializer<Int8PtrProperty>.ReadStringExec = Int8PtrPropertySerializer.Read;
		ViSerializer<Int8PtrProperty>.AppendDictionaryStringExec = Int8PtrPropertySerializer.Append;
		ViSerializer<Int8PtrProperty>.ReadDictionaryStringExec = Int8PtrPropertySerializer.Read;
		
		// UInt8PtrProperty pairs with UInt8PtrPropertySerializer. Like every block here, both
		// Append slots name Append and all three Read slots name Read.
		ViSerializer<UInt8PtrProperty>.AppendExec = UInt8PtrPropertySerializer.Append;
		ViSerializer<UInt8PtrProperty>.ReadExec = UInt8PtrPropertySerializer.Read;
		ViSerializer<UInt8PtrProperty>.ReadStringExec = UInt8PtrPropertySerializer.Read;
		ViSerializer<UInt8PtrProperty>.AppendDictionaryStringExec = UInt8PtrPropertySerializer.Append;
		ViSerializer<UInt8PtrProperty>.ReadDictionaryStringExec = UInt8PtrPropertySerializer.Read;
		
		// Int16PtrProperty's block works like the ones above, and setting it has no effect on
		// Int16Property's slots.
		ViSerializer<Int16PtrProperty>.AppendExec = Int16PtrPropertySerializer.Append;
		ViSerializer<Int16PtrProperty>.ReadExec = Int16PtrPropertySerializer.Read;
		ViSerializer<Int16PtrProperty>.ReadStringExec = Int16PtrPropertySerializer.Read;
		ViSerializer<Int16PtrProperty>.AppendDictionaryStringExec = Int16PtrPropertySerializer.Append;
		ViSerializer<Int16PtrProperty>.ReadDictionaryStringExec = Int16PtrPropertySerializer.Read;
		
		// UInt16PtrProperty pairs with UInt16PtrPropertySerializer. Changing one of its five lines
		// alters only that one slot of ViSerializer<UInt16PtrProperty>.
		ViSerializer<UInt16PtrProperty>.AppendExec = UInt16PtrPropertySerializer.Append;
		ViSerializer<UInt16PtrProperty>.ReadExec = UInt16PtrPropertySerializer.Read;
		ViSerializer<UInt16PtrProperty>.ReadStringExec = UInt16PtrPropertySerializer.Read;
		ViSerializer<UInt16PtrProperty>.AppendDictionaryStringExec = UInt16PtrPropertySerializer.Append;
		ViSerializer<UInt16PtrProperty>.ReadDictionaryStringExec = UInt16PtrPropertySerializer.Read;
		
		// Int32PtrProperty and UInt32PtrProperty come next, each with its own complete set of five
		// slots.
		ViSerializer<Int32PtrProperty>.AppendExec = Int32PtrPropertySerializer.Append;
		ViSerializer<Int32PtrProperty>.ReadExec = Int32PtrPropertySerializer.Read;
		ViSerializer<Int32PtrProperty>.ReadStringExec = Int32PtrPropertySerializer.Read;
		ViSerializer<Int32PtrProperty>.AppendDictionaryStringExec = Int32PtrPropertySerializer.Append;
		ViSerializer<Int32PtrProperty>.ReadDictionaryStringExec = Int32PtrPropertySerializer.Read;
		
		ViSerializer<UInt32PtrProperty>.AppendExec = UInt32PtrPropertySerializer.Append;
		ViSerializer<UInt32PtrProperty>.ReadExec = UInt32PtrPropertySerializer.Read;
		ViSerializer<UInt32PtrProperty>.ReadStringExec = UInt32PtrPropertySerializer.Read;
		ViSerializer<UInt32PtrProperty>.AppendDictionaryStringExec = UInt32PtrPropertySerializer.Append;
		ViSerializer<UInt32PtrProperty>.ReadDictionaryStringExec = UInt32PtrPropertySerializer.Read;
		
		// UInt64PtrProperty follows UInt32PtrProperty. Since the blocks are independent, their
		// order in this list has no effect on the outcome.
		ViSerializer<UInt64PtrProperty>.AppendExec = UInt64PtrPropertySerializer.Append;
		ViSerializer<UInt64PtrProperty>.ReadExec = UInt64PtrPropertySerializer.Read;
		ViSerializer<UInt64PtrProperty>.ReadStringExec = UInt64PtrPropertySerializer.Read;
		ViSerializer<UInt64PtrProperty>.AppendDictionaryStringExec = UInt64PtrPropertySerializer.Append;
		ViSerializer<UInt64PtrProperty>.ReadDictionaryStringExec = UInt64PtrPropertySerializer.Read;
		
		// StringPtrProperty is registered apart from StringProperty. A caller going through
		// ViSerializer<StringPtrProperty> reaches StringPtrPropertySerializer, never
		// StringPropertySerializer.
		ViSerializer<StringPtrProperty>.AppendExec = StringPtrPropertySerializer.Append;
		ViSerializer<StringPtrProperty>.ReadExec = StringPtrPropertySerializer.Read;
		ViSerializer<StringPtrProperty>.ReadStringExec = StringPtrPropertySerializer.Read;
		ViSerializer<StringPtrProperty>.AppendDictionaryStringExec = StringPtrPropertySerializer.Append;
		ViSerializer<StringPtrProperty>.ReadDictionaryStringExec = StringPtrPropertySerializer.Read;
		
		// TimeProperty and the next block's Time1970Property are distinct types with distinct
		// serializer classes. Each gets all five slots, so after Start a caller finds a delegate
		// on both the plain path and the dictionary-string path for either type.
		ViSerializer<TimeProperty>.AppendExec = TimePropertySerializer.Append;
		ViSerializer<TimeProperty>.ReadExec = TimePropertySerializer.Read;
		ViSerializer<TimeProperty>.ReadStringExec = TimePropertySerializer.Read;
		ViSerializer<TimeProperty>.AppendDictionaryStringExec = TimePropertySerializer.Append;
		ViSerializer<TimeProperty>.ReadDictionaryStringExec = TimePropertySerializer.Read;
		
		ViSerializer<Time1970Property>.AppendExec = Time1970PropertySerializer.Append;
		ViSerializer<Time1970Property>.ReadExec = Time1970PropertySerializer.Read;
		ViSerializer<Time1970Property>.ReadStringExec = Time1970PropertySerializer.Read;
		ViSerializer<Time1970Property>.AppendDictionaryStringExec = Time1970PropertySerializer.Append;
		ViSerializer<Time1970Property>.ReadDictionaryStringExec = Time1970PropertySerializer.Read;
		
		// ShortCutProperty is wired the same way. A new property type needs its own block in this
		// list, because nothing in this class discovers types on its own.
		ViSerializer<ShortCutProperty>.AppendExec = ShortCutPropertySerializer.Append;
		ViSerializer<ShortCutProperty>.ReadExec = ShortCutPropertySerializer.Read;
		ViSerializer<ShortCutProperty>.ReadStringExec = ShortCutPropertySerializer.Read;
		ViSerializer<ShortCutProperty>.AppendDictionaryStringExec = ShortCutPropertySerializer.Append;
		ViSerializer<ShortCutProperty>.ReadDictionaryStringExec = ShortCutPropertySerializer.Read;
		
		// KeyboardValueProperty and the next block's KeyboardSlotProperty are two separate
		// registrations with separate serializer classes.
		ViSerializer<KeyboardValueProperty>.AppendExec = KeyboardValuePropertySerializer.Append;
		ViSerializer<KeyboardValueProperty>.ReadExec = KeyboardValuePropertySerializer.Read;
		ViSerializer<KeyboardValueProperty>.ReadStringExec = KeyboardValuePropertySerializer.Read;
		ViSerializer<KeyboardValueProperty>.AppendDictionaryStringExec = KeyboardValuePropertySerializer.Append;
		ViSerializer<KeyboardValueProperty>.ReadDictionaryStringExec = KeyboardValuePropertySerializer.Read;
		
		ViSerializer<KeyboardSlotProperty>.AppendExec = KeyboardSlotPropertySerializer.Append;
		ViSerializer<KeyboardSlotProperty>.ReadExec = KeyboardSlotPropertySerializer.Read;
		ViSerializer<KeyboardSlotProperty>.ReadStringExec = KeyboardSlotPropertySerializer.Read;
		ViSerializer<KeyboardSlotProperty>.AppendDictionaryStringExec = KeyboardSlotPropertySerializer.Append;
		ViSerializer<KeyboardSlotProperty>.ReadDictionaryStringExec = KeyboardSlotPropertySerializer.Read;
		
		// MessageProperty's Append and Read overloads are looked up on MessagePropertySerializer
		// when this line compiles, not when Start runs. Only the delegate creation and the
		// assignment happen at run time.
		ViSerializer<MessageProperty>.AppendExec = MessagePropertySerializer.Append;
		ViSerializer<MessageProperty>.ReadExec = MessagePropertySerializer.Read;
		ViSerializer<MessageProperty>.ReadStringExec = MessagePropertySerializer.Read;
		ViSerializer<MessageProperty>.AppendDictionaryStringExec = MessagePropertySerializer.Append;
		ViSerializer<MessageProperty>.ReadDictionaryStringExec = MessagePropertySerializer.Read;
		
		// PlayerIdentificationProperty's serializer is bound through the same five slots as every
		// other type in this method.
		ViSerializer<PlayerIdentificationProperty>.AppendExec = PlayerIdentificationPropertySerializer.Append;
		ViSerializer<PlayerIdentificationProperty>.ReadExec = PlayerIdentificationPropertySerializer.Read;
		ViSerializer<PlayerIdentificationProperty>.ReadStringExec = PlayerIdentificationPropertySerializer.Read;
		ViSerializer<PlayerIdentificationProperty>.AppendDictionaryStringExec = PlayerIdentificationPropertySerializer.Append;
		ViSerializer<PlayerIdentificationProperty>.ReadDictionaryStringExec = PlayerIdentificationPropertySerializer.Read;
		
		// PlayerShotProperty follows. Its five slots are set strictly after those of the types
		// above it within a single call to Start.
		ViSerializer<PlayerShotProperty>.AppendExec = PlayerShotPropertySerializer.Append;
		ViSerializer<PlayerShotProperty>.ReadExec = PlayerShotPropertySerializer.Read;
		ViSerializer<PlayerShotProperty>.ReadStringExec = PlayerShotPropertySerializer.Read;
		ViSerializer<PlayerShotProperty>.AppendDictionaryStringExec = PlayerShotPropertySerializer.Append;
		ViSerializer<PlayerShotProperty>.ReadDictionaryStringExec = PlayerShotPropertySerializer.Read;
		
		// StringInt32Property and StringInt64Property are separate types. Each keeps the
		// type-name-plus-Serializer convention for its serializer class.
		ViSerializer<StringInt32Property>.AppendExec = StringInt32PropertySerializer.Append;
		ViSerializer<StringInt32Property>.ReadExec = StringInt32PropertySerializer.Read;
		ViSerializer<StringInt32Property>.ReadStringExec = StringInt32PropertySerializer.Read;
		ViSerializer<StringInt32Property>.AppendDictionaryStringExec = StringInt32PropertySerializer.Append;
		ViSerializer<StringInt32Property>.ReadDictionaryStringExec = StringInt32PropertySerializer.Read;
		
		ViSerializer<StringInt64Property>.AppendExec = StringInt64PropertySerializer.Append;
		ViSerializer<StringInt64Property>.ReadExec = StringInt64PropertySerializer.Read;
		ViSerializer<StringInt64Property>.ReadStringExec = StringInt64PropertySerializer.Read;
		ViSerializer<StringInt64Property>.AppendDictionaryStringExec = StringInt64PropertySerializer.Append;
		ViSerializer<StringInt64Property>.ReadDictionaryStringExec = StringInt64PropertySerializer.Read;
		
		// UInt64Int32Property and UInt32Int16Property are two more such types. Each slot still
		// binds by delegate signature alone.
		ViSerializer<UInt64Int32Property>.AppendExec = UInt64Int32PropertySerializer.Append;
		ViSerializer<UInt64Int32Property>.ReadExec = UInt64Int32PropertySerializer.Read;
		ViSerializer<UInt64Int32Property>.ReadStringExec = UInt64Int32PropertySerializer.Read;
		ViSerializer<UInt64Int32Property>.AppendDictionaryStringExec = UInt64Int32PropertySerializer.Append;
		ViSerializer<UInt64Int32Property>.ReadDictionaryStringExec = UInt64Int32PropertySerializer.Read;
		
		ViSerializer<UInt32Int16Property>.AppendExec = UInt32Int16PropertySerializer.Append;
		ViSerializer<UInt32Int16Property>.ReadExec = UInt32Int16PropertySerializer.Read;
		ViSerializer<UInt32Int16Property>.ReadStringExec = UInt32Int16PropertySerializer.Read;
		ViSerializer<UInt32Int16Property>.AppendDictionaryStringExec = UInt32Int16PropertySerializer.Append;
		ViSerializer<UInt32Int16Property>.ReadDictionaryStringExec = UInt32Int16PropertySerializer.Read;
		
		// CountValue64Property pairs with CountValue64PropertySerializer. If that class had no
		// Read overload fitting one of the three Read slots, this block would not compile.
		ViSerializer<CountValue64Property>.AppendExec = CountValue64PropertySerializer.Append;
		ViSerializer<CountValue64Property>.ReadExec = CountValue64PropertySerializer.Read;
		ViSerializer<CountValue64Property>.ReadStringExec = CountValue64PropertySerializer.Read;
		ViSerializer<CountValue64Property>.AppendDictionaryStringExec = CountValue64PropertySerializer.Append;
		ViSerializer<CountValue64Property>.ReadDictionaryStringExec = CountValue64PropertySerializer.Read;
		
		// StatisticsValueProperty and ProgressProperty are registered next, each in its own block
		// of five lines.
		ViSerializer<StatisticsValueProperty>.AppendExec = StatisticsValuePropertySerializer.Append;
		ViSerializer<StatisticsValueProperty>.ReadExec = StatisticsValuePropertySerializer.Read;
		ViSerializer<StatisticsValueProperty>.ReadStringExec = StatisticsValuePropertySerializer.Read;
		ViSerializer<StatisticsValueProperty>.AppendDictionaryStringExec = StatisticsValuePropertySerializer.Append;
		ViSerializer<StatisticsValueProperty>.ReadDictionaryStringExec = StatisticsValuePropertySerializer.Read;
		
		ViSerializer<ProgressProperty>.AppendExec = ProgressPropertySerializer.Append;
		ViSerializer<ProgressProperty>.ReadExec = ProgressPropertySerializer.Read;
		ViSerializer<ProgressProperty>.ReadStringExec = ProgressPropertySerializer.Read;
		ViSerializer<ProgressProperty>.AppendDictionaryStringExec = ProgressPropertySerializer.Append;
		ViSerializer<ProgressProperty>.ReadDictionaryStringExec = ProgressPropertySerializer.Read;
		
		// VisualAuraProperty_Alias keeps its suffix unchanged in the serializer class name,
		// VisualAuraProperty_AliasSerializer, following the same convention as every other block.
		ViSerializer<VisualAuraProperty_Alias>.AppendExec = VisualAuraProperty_AliasSerializer.Append;
		ViSerializer<VisualAuraProperty_Alias>.ReadExec = VisualAuraProperty_AliasSerializer.Read;
		ViSerializer<VisualAuraProperty_Alias>.ReadStringExec = VisualAuraProperty_AliasSerializer.Read;
		ViSerializer<VisualAuraProperty_Alias>.AppendDictionaryStringExec = VisualAuraProperty_AliasSerializer.Append;
		ViSerializer<VisualAuraProperty_Alias>.ReadDictionaryStringExec = VisualAuraProperty_AliasSerializer.Read;
		
		// DateProperty is registered apart from the time types above. Its slots are unrelated to
		// TimeProperty's.
		ViSerializer<DateProperty>.AppendExec = DatePropertySerializer.Append;
		ViSerializer<DateProperty>.ReadExec = DatePropertySerializer.Read;
		ViSerializer<DateProperty>.ReadStringExec = DatePropertySerializer.Read;
		ViSerializer<DateProperty>.AppendDictionaryStringExec = DatePropertySerializer.Append;
		ViSerializer<DateProperty>.ReadDictionaryStringExec = DatePropertySerializer.Read;
		
		// AccmulateDurationProperty is used as written, and its serializer class repeats the same
		// spelling. Renaming the type means changing both names in all five lines together.
		ViSerializer<AccmulateDurationProperty>.AppendExec = AccmulateDurationPropertySerializer.Append;
		ViSerializer<AccmulateDurationProperty>.ReadExec = AccmulateDurationPropertySerializer.Read;
		ViSerializer<AccmulateDurationProperty>.ReadStringExec = AccmulateDurationPropertySerializer.Read;
		ViSerializer<AccmulateDurationProperty>.AppendDictionaryStringExec = AccmulateDurationPropertySerializer.Append;
		ViSerializer<AccmulateDurationProperty>.ReadDictionaryStringExec = AccmulateDurationPropertySerializer.Read;
		
		// TimeDurationProperty and RoomSlotProperty follow, each filling its own five slots.
		ViSerializer<TimeDurationProperty>.AppendExec = TimeDurationPropertySerializer.Append;
		ViSerializer<TimeDurationProperty>.ReadExec = TimeDurationPropertySerializer.Read;
		ViSerializer<TimeDurationProperty>.ReadStringExec = TimeDurationPropertySerializer.Read;
		ViSerializer<TimeDurationProperty>.AppendDictionaryStringExec = TimeDurationPropertySerializer.Append;
		ViSerializer<TimeDurationProperty>.ReadDictionaryStringExec = TimeDurationPropertySerializer.Read;
		
		ViSerializer<RoomSlotProperty>.AppendExec = RoomSlotPropertySerializer.Append;
		ViSerializer<RoomSlotProperty>.ReadExec = RoomSlotPropertySerializer.Read;
		ViSerializer<RoomSlotProperty>.ReadStringExec = RoomSlotPropertySerializer.Read;
		ViSerializer<RoomSlotProperty>.AppendDictionaryStringExec = RoomSlotPropertySerializer.Append;
		ViSerializer<RoomSlotProperty>.ReadDictionaryStringExec = RoomSlotPropertySerializer.Read;
		
		// ClientSettingForAccountProperty's block repeats the pattern. The Append method group is
		// bound twice and Read three times, once per slot.
		ViSerializer<ClientSettingForAccountProperty>.AppendExec = ClientSettingForAccountPropertySerializer.Append;
		ViSerializer<ClientSettingForAccountProperty>.ReadExec = ClientSettingForAccountPropertySerializer.Read;
		ViSerializer<ClientSettingForAccountProperty>.ReadStringExec = ClientSettingForAccountPropertySerializer.Read;
		ViSerializer<ClientSettingForAccountProperty>.AppendDictionaryStringExec = ClientSettingForAccountPropertySerializer.Append;
		ViSerializer<ClientSettingForAccountProperty>.ReadDictionaryStringExec = ClientSettingForAccountPropertySerializer.Read;
		
		// ClientDeviceProperty pairs with ClientDevicePropertySerializer.
		ViSerializer<ClientDeviceProperty>.AppendExec = ClientDevicePropertySerializer.Append;
		ViSerializer<ClientDeviceProperty>.ReadExec = ClientDevicePropertySerializer.Read;
		ViSerializer<ClientDeviceProperty>.ReadStringExec = ClientDevicePropertySerializer.Read;
		ViSerializer<ClientDeviceProperty>.AppendDictionaryStringExec = ClientDevicePropertySerializer.Append;
		ViSerializer<ClientDeviceProperty>.ReadDictionaryStringExec = ClientDevicePropertySerializer.Read;
		
		// DepositProperty and DepositExecProperty are distinct closed types. Assigning one block
		// does not populate the other's slots.
		ViSerializer<DepositProperty>.AppendExec = DepositPropertySerializer.Append;
		ViSerializer<DepositProperty>.ReadExec = DepositPropertySerializer.Read;
		ViSerializer<DepositProperty>.ReadStringExec = DepositPropertySerializer.Read;
		ViSerializer<DepositProperty>.AppendDictionaryStringExec = DepositPropertySerializer.Append;
		ViSerializer<DepositProperty>.ReadDictionaryStringExec = DepositPropertySerializer.Read;
		
		ViSerializer<DepositExecProperty>.AppendExec = DepositExecPropertySerializer.Append;
		ViSerializer<DepositExecProperty>.ReadExec = DepositExecPropertySerializer.Read;
		ViSerializer<DepositExecProperty>.ReadStringExec = DepositExecPropertySerializer.Read;
		ViSerializer<DepositExecProperty>.AppendDictionaryStringExec = DepositExecPropertySerializer.Append;
		ViSerializer<DepositExecProperty>.ReadDictionaryStringExec = DepositExecPropertySerializer.Read;
		
		// HTTPGiftProperty and HTTPDepositProperty are registered in two separate blocks.
		// Registering one never fills the other's slots.
		ViSerializer<HTTPGiftProperty>.AppendExec = HTTPGiftPropertySerializer.Append;
		ViSerializer<HTTPGiftProperty>.ReadExec = HTTPGiftPropertySerializer.Read;
		ViSerializer<HTTPGiftProperty>.ReadStringExec = HTTPGiftPropertySerializer.Read;
		ViSerializer<HTTPGiftProperty>.AppendDictionaryStringExec = HTTPGiftPropertySerializer.Append;
		ViSerializer<HTTPGiftProperty>.ReadDictionaryStringExec = HTTPGiftPropertySerializer.Read;
		
		ViSerializer<HTTPDepositProperty>.AppendExec = HTTPDepositPropertySerializer.Append;
		ViSerializer<HTTPDepositProperty>.ReadExec = HTTPDepositPropertySerializer.Read;
		ViSerializer<HTTPDepositProperty>.ReadStringExec = HTTPDepositPropertySerializer.Read;
		ViSerializer<HTTPDepositProperty>.AppendDictionaryStringExec = HTTPDepositPropertySerializer.Append;
		ViSerializer<HTTPDepositProperty>.ReadDictionaryStringExec = HTTPDepositPropertySerializer.Read;
		
		// PreventIndulgeProperty's slots are set here, after the deposit-related blocks. That
		// order is arbitrary because the blocks never read each other's slots.
		ViSerializer<PreventIndulgeProperty>.AppendExec = PreventIndulgePropertySerializer.Append;
		ViSerializer<PreventIndulgeProperty>.ReadExec = PreventIndulgePropertySerializer.Read;
		ViSerializer<PreventIndulgeProperty>.ReadStringExec = PreventIndulgePropertySerializer.Read;
		ViSerializer<PreventIndulgeProperty>.AppendDictionaryStringExec = PreventIndulgePropertySerializer.Append;
		ViSerializer<PreventIndulgeProperty>.ReadDictionaryStringExec = PreventIndulgePropertySerializer.Read;
		
		// DesignationProperty follows the same five-slot shape.
		ViSerializer<DesignationProperty>.AppendExec = DesignationPropertySerializer.Append;
		ViSerializer<DesignationProperty>.ReadExec = DesignationPropertySerializer.Read;
		ViSerializer<DesignationProperty>.ReadStringExec = DesignationPropertySerializer.Read;
		ViSerializer<DesignationProperty>.AppendDictionaryStringExec = DesignationPropertySerializer.Append;
		ViSerializer<DesignationProperty>.ReadDictionaryStringExec = DesignationPropertySerializer.Read;
		
		// FriendProperty and FriendInvitorProperty each get a full block, so both can be read or
		// appended through either the plain path or the dictionary-string path.
		ViSerializer<FriendProperty>.AppendExec = FriendPropertySerializer.Append;
		ViSerializer<FriendProperty>.ReadExec = FriendPropertySerializer.Read;
		ViSerializer<FriendProperty>.ReadStringExec = FriendPropertySerializer.Read;
		ViSerializer<FriendProperty>.AppendDictionaryStringExec = FriendPropertySerializer.Append;
		ViSerializer<FriendProperty>.ReadDictionaryStringExec = FriendPropertySerializer.Read;
		
		ViSerializer<FriendInvitorProperty>.AppendExec = FriendInvitorPropertySerializer.Append;
		ViSerializer<FriendInvitorProperty>.ReadExec = FriendInvitorPropertySerializer.Read;
		ViSerializer<FriendInvitorProperty>.ReadStringExec = FriendInvitorPropertySerializer.Read;
		ViSerializer<FriendInvitorProperty>.AppendDictionaryStringExec = FriendInvitorPropertySerializer.Append;
		ViSerializer<FriendInvitorProperty>.ReadDictionaryStringExec = FriendInvitorPropertySerializer.Read;
		
		// The guild-related types from here through GuildMatchProperty are ten separate
		// registrations, each pairing a type with its own serializer class.
		ViSerializer<GuildMemberProperty>.AppendExec = GuildMemberPropertySerializer.Append;
		ViSerializer<GuildMemberProperty>.ReadExec = GuildMemberPropertySerializer.Read;
		ViSerializer<GuildMemberProperty>.ReadStringExec = GuildMemberPropertySerializer.Read;
		ViSerializer<GuildMemberProperty>.AppendDictionaryStringExec = GuildMemberPropertySerializer.Append;
		ViSerializer<GuildMemberProperty>.ReadDictionaryStringExec = GuildMemberPropertySerializer.Read;
		
		ViSerializer<GuildMessageProperty>.AppendExec = GuildMessagePropertySerializer.Append;
		ViSerializer<GuildMessageProperty>.ReadExec = GuildMessagePropertySerializer.Read;
		ViSerializer<GuildMessageProperty>.ReadStringExec = GuildMessagePropertySerializer.Read;
		ViSerializer<GuildMessageProperty>.AppendDictionaryStringExec = GuildMessagePropertySerializer.Append;
		ViSerializer<GuildMessageProperty>.ReadDictionaryStringExec = GuildMessagePropertySerializer.Read;
		
		// GuildApplyProperty and GuildApplyRecordProperty are different closed types. Neither
		// block affects the other.
		ViSerializer<GuildApplyProperty>.AppendExec = GuildApplyPropertySerializer.Append;
		ViSerializer<GuildApplyProperty>.ReadExec = GuildApplyPropertySerializer.Read;
		ViSerializer<GuildApplyProperty>.ReadStringExec = GuildApplyPropertySerializer.Read;
		ViSerializer<GuildApplyProperty>.AppendDictionaryStringExec = GuildApplyPropertySerializer.Append;
		ViSerializer<GuildApplyProperty>.ReadDictionaryStringExec = GuildApplyPropertySerializer.Read;
		
		ViSerializer<GuildApplyRecordProperty>.AppendExec = GuildApplyRecordPropertySerializer.Append;
		ViSerializer<GuildApplyRecordProperty>.ReadExec = GuildApplyRecordPropertySerializer.Read;
		ViSerializer<GuildApplyRecordProperty>.ReadStringExec = GuildApplyRecordPropertySerializer.Read;
		ViSerializer<GuildApplyRecordProperty>.AppendDictionaryStringExec = GuildApplyRecordPropertySerializer.Append;
		ViSerializer<GuildApplyRecordProperty>.ReadDictionaryStringExec = GuildApplyRecordPropertySerializer.Read;
		
		// GuildSmallSpaceScoreProperty pairs with GuildSmallSpaceScorePropertySerializer in the
		// same five slots.
		ViSerializer<GuildSmallSpaceScoreProperty>.AppendExec = GuildSmallSpaceScorePropertySerializer.Append;
		ViSerializer<GuildSmallSpaceScoreProperty>.ReadExec = GuildSmallSpaceScorePropertySerializer.Read;
		ViSerializer<GuildSmallSpaceScoreProperty>.ReadStringExec = GuildSmallSpaceScorePropertySerializer.Read;
		ViSerializer<GuildSmallSpaceScoreProperty>.AppendDictionaryStringExec = GuildSmallSpaceScorePropertySerializer.Append;
		ViSerializer<GuildSmallSpaceScoreProperty>.ReadDictionaryStringExec = GuildSmallSpaceScorePropertySerializer.Read;
		
		ViSerializer<GuildBaseProperty>.AppendExec = GuildBasePropertySerializer.Append;
		ViSerializer<GuildBaseProperty>.ReadExec = GuildBasePropertySerializer.Read;
		ViSerializer<GuildBaseProperty>.ReadStringExec = GuildBasePropertySerializer.Read;
		ViSerializer<GuildBaseProperty>.AppendDictionaryStringExec = GuildBasePropertySerializer.Append;
		ViSerializer<GuildBaseProperty>.ReadDictionaryStringExec = GuildBasePropertySerializer.Read;
		
		// GuildActivitySeatProperty, GuildActivityProperty and GuildActivityEnterProperty are
		// wired one after another. Each has an independent set of five slots.
		ViSerializer<GuildActivitySeatProperty>.AppendExec = GuildActivitySeatPropertySerializer.Append;
		ViSerializer<GuildActivitySeatProperty>.ReadExec = GuildActivitySeatPropertySerializer.Read;
		ViSerializer<GuildActivitySeatProperty>.ReadStringExec = GuildActivitySeatPropertySerializer.Read;
		ViSerializer<GuildActivitySeatProperty>.AppendDictionaryStringExec = GuildActivitySeatPropertySerializer.Append;
		ViSerializer<GuildActivitySeatProperty>.ReadDictionaryStringExec = GuildActivitySeatPropertySerializer.Read;
		
		ViSerializer<GuildActivityProperty>.AppendExec = GuildActivityPropertySerializer.Append;
		ViSerializer<GuildActivityProperty>.ReadExec = GuildActivityPropertySerializer.Read;
		ViSerializer<GuildActivityProperty>.ReadStringExec = GuildActivityPropertySerializer.Read;
		ViSerializer<GuildActivityProperty>.AppendDictionaryStringExec = GuildActivityPropertySerializer.Append;
		ViSerializer<GuildActivityProperty>.ReadDictionaryStringExec = GuildActivityPropertySerializer.Read;
		
		ViSerializer<GuildActivityEnterProperty>.AppendExec = GuildActivityEnterPropertySerializer.Append;
		ViSerializer<GuildActivityEnterProperty>.ReadExec = GuildActivityEnterPropertySerializer.Read;
		ViSerializer<GuildActivityEnterProperty>.ReadStringExec = GuildActivityEnterPropertySerializer.Read;
		ViSerializer<GuildActivityEnterProperty>.AppendDictionaryStringExec = GuildActivityEnterPropertySerializer.Append;
		ViSerializer<GuildActivityEnterProperty>.ReadDictionaryStringExec = GuildActivityEnterPropertySerializer.Read;
		
		// GuildMatchProperty is the last guild-related registration in this list.
		ViSerializer<GuildMatchProperty>.AppendExec = GuildMatchPropertySerializer.Append;
		ViSerializer<GuildMatchProperty>.ReadExec = GuildMatchPropertySerializer.Read;
		ViSerializer<GuildMatchProperty>.ReadStringExec = GuildMatchPropertySerializer.Read;
		ViSerializer<GuildMatchProperty>.AppendDictionaryStringExec = GuildMatchPropertySerializer.Append;
		ViSerializer<GuildMatchProperty>.ReadDictionaryStringExec = GuildMatchPropertySerializer.Read;
		
		// MoneyProperty and MoneyModRecordProperty are two registrations. A change to one block
		// leaves the other type's slots untouched.
		ViSerializer<MoneyProperty>.AppendExec = MoneyPropertySerializer.Append;
		ViSerializer<MoneyProperty>.ReadExec = MoneyPropertySerializer.Read;
		ViSerializer<MoneyProperty>.ReadStringExec = MoneyPropertySerializer.Read;
		ViSerializer<MoneyProperty>.AppendDictionaryStringExec = MoneyPropertySerializer.Append;
		ViSerializer<MoneyProperty>.ReadDictionaryStringExec = MoneyPropertySerializer.Read;
		
		ViSerializer<MoneyModRecordProperty>.AppendExec = MoneyModRecordPropertySerializer.Append;
		ViSerializer<MoneyModRecordProperty>.ReadExec = MoneyModRecordPropertySerializer.Read;
		ViSerializer<MoneyModRecordProperty>.ReadStringExec = MoneyModRecordPropertySerializer.Read;
		ViSerializer<MoneyModRecordProperty>.AppendDictionaryStringExec = MoneyModRecordPropertySerializer.Append;
		ViSerializer<MoneyModRecordProperty>.ReadDictionaryStringExec = MoneyModRecordPropertySerializer.Read;
		
		// CreateRoleProperty and AccountRoleProperty follow, each bound to its own serializer
		// class.
		ViSerializer<CreateRoleProperty>.AppendExec = CreateRolePropertySerializer.Append;
		ViSerializer<CreateRoleProperty>.ReadExec = CreateRolePropertySerializer.Read;
		ViSerializer<CreateRoleProperty>.ReadStringExec = CreateRolePropertySerializer.Read;
		ViSerializer<CreateRoleProperty>.AppendDictionaryStringExec = CreateRolePropertySerializer.Append;
		ViSerializer<CreateRoleProperty>.ReadDictionaryStringExec = CreateRolePropertySerializer.Read;
		
		ViSerializer<AccountRoleProperty>.AppendExec = AccountRolePropertySerializer.Append;
		ViSerializer<AccountRoleProperty>.ReadExec = AccountRolePropertySerializer.Read;
		ViSerializer<AccountRoleProperty>.ReadStringExec = AccountRolePropertySerializer.Read;
		ViSerializer<AccountRoleProperty>.AppendDictionaryStringExec = AccountRolePropertySerializer.Append;
		ViSerializer<AccountRoleProperty>.ReadDictionaryStringExec = AccountRolePropertySerializer.Read;
		
		// EntityServerProperty's block works like the others. Replacing the whole set of five
		// lines with a different serializer class changes every slot of
		// ViSerializer<EntityServerProperty> at once.
		ViSerializer<EntityServerProperty>.AppendExec = EntityServerPropertySerializer.Append;
		ViSerializer<EntityServerProperty>.ReadExec = EntityServerPropertySerializer.Read;
		ViSerializer<EntityServerProperty>.ReadStringExec = EntityServerPropertySerializer.Read;
		ViSerializer<EntityServerProperty>.AppendDictionaryStringExec = EntityServerPropertySerializer.Append;
		ViSerializer<EntityServerProperty>.ReadDictionaryStringExec = EntityServerPropertySerializer.Read;
		
		// ItemCountProperty and ItemCountArray6Property are separate closed types. Each is
		// registered under its own name with a matching serializer class.
		ViSerializer<ItemCountProperty>.AppendExec = ItemCountPropertySerializer.Append;
		ViSerializer<ItemCountProperty>.ReadExec = ItemCountPropertySerializer.Read;
		ViSerializer<ItemCountProperty>.ReadStringExec = ItemCountPropertySerializer.Read;
		ViSerializer<ItemCountProperty>.AppendDictionaryStringExec = ItemCountPropertySerializer.Append;
		ViSerializer<ItemCountProperty>.ReadDictionaryStringExec = ItemCountPropertySerializer.Read;
		
		ViSerializer<ItemCountArray6Property>.AppendExec = ItemCountArray6PropertySerializer.Append;
		ViSerializer<ItemCountArray6Property>.ReadExec = ItemCountArray6PropertySerializer.Read;
		ViSerializer<ItemCountArray6Property>.ReadStringExec = ItemCountArray6PropertySerializer.Read;
		ViSerializer<ItemCountArray6Property>.AppendDictionaryStringExec = ItemCountArray6PropertySerializer.Append;
		ViSerializer<ItemCountArray6Property>.ReadDictionaryStringExec = ItemCountArray6PropertySerializer.Read;
		
		// ItemProperty pairs with ItemPropertySerializer.
		ViSerializer<ItemProperty>.AppendExec = ItemPropertySerializer.Append;
		ViSerializer<ItemProperty>.ReadExec = ItemPropertySerializer.Read;
		ViSerializer<ItemProperty>.ReadStringExec = ItemPropertySerializer.Read;
		ViSerializer<ItemProperty>.AppendDictionaryStringExec = ItemPropertySerializer.Append;
		ViSerializer<ItemProperty>.ReadDictionaryStringExec = ItemPropertySerializer.Read;
		
		// SkinProperty and SkinArrayProperty get separate blocks, so
		// ViSerializer<SkinArrayProperty> never reaches SkinPropertySerializer through these
		// assignments.
		ViSerializer<SkinProperty>.AppendExec = SkinPropertySerializer.Append;
		ViSerializer<SkinProperty>.ReadExec = SkinPropertySerializer.Read;
		ViSerializer<SkinProperty>.ReadStringExec = SkinPropertySerializer.Read;
		ViSerializer<SkinProperty>.AppendDictionaryStringExec = SkinPropertySerializer.Append;
		ViSerializer<SkinProperty>.ReadDictionaryStringExec = SkinPropertySerializer.Read;
		
		ViSerializer<SkinArrayProperty>.AppendExec = SkinArrayPropertySerializer.Append;
		ViSerializer<SkinArrayProperty>.ReadExec = SkinArrayPropertySerializer.Read;
		ViSerializer<SkinArrayProperty>.ReadStringExec = SkinArrayPropertySerializer.Read;
		ViSerializer<SkinArrayProperty>.AppendDictionaryStringExec = SkinArrayPropertySerializer.Append;
		ViSerializer<SkinArrayProperty>.ReadDictionaryStringExec = SkinArrayPropertySerializer.Read;
		
		// HeroProperty and MailProperty follow, each filling five slots.
		ViSerializer<HeroProperty>.AppendExec = HeroPropertySerializer.Append;
		ViSerializer<HeroProperty>.ReadExec = HeroPropertySerializer.Read;
		ViSerializer<HeroProperty>.ReadStringExec = HeroPropertySerializer.Read;
		ViSerializer<HeroProperty>.AppendDictionaryStringExec = HeroPropertySerializer.Append;
		ViSerializer<HeroProperty>.ReadDictionaryStringExec = HeroPropertySerializer.Read;
		
		ViSerializer<MailProperty>.AppendExec = MailPropertySerializer.Append;
		ViSerializer<MailProperty>.ReadExec = MailPropertySerializer.Read;
		ViSerializer<MailProperty>.ReadStringExec = MailPropertySerializer.Read;
		ViSerializer<MailProperty>.AppendDictionaryStringExec = MailPropertySerializer.Append;
		ViSerializer<MailProperty>.ReadDictionaryStringExec = MailPropertySerializer.Read;
		
		// ExchangeCountArrayProperty and ExchangeActivityProperty are registered in sequence with
		// their own serializer classes.
		ViSerializer<ExchangeCountArrayProperty>.AppendExec = ExchangeCountArrayPropertySerializer.Append;
		ViSerializer<ExchangeCountArrayProperty>.ReadExec = ExchangeCountArrayPropertySerializer.Read;
		ViSerializer<ExchangeCountArrayProperty>.ReadStringExec = ExchangeCountArrayPropertySerializer.Read;
		ViSerializer<ExchangeCountArrayProperty>.AppendDictionaryStringExec = ExchangeCountArrayPropertySerializer.Append;
		ViSerializer<ExchangeCountArrayProperty>.ReadDictionaryStringExec = ExchangeCountArrayPropertySerializer.Read;
		
		ViSerializer<ExchangeActivityProperty>.AppendExec = ExchangeActivityPropertySerializer.Append;
		ViSerializer<ExchangeActivityProperty>.ReadExec = ExchangeActivityPropertySerializer.Read;
		ViSerializer<ExchangeActivityProperty>.ReadStringExec = ExchangeActivityPropertySerializer.Read;
		ViSerializer<ExchangeActivityProperty>.AppendDictionaryStringExec = ExchangeActivityPropertySerializer.Append;
		ViSerializer<ExchangeActivityProperty>.ReadDictionaryStringExec = ExchangeActivityPropertySerializer.Read;
		
		// LoginActivitysStateArrayProperty is used with its name as written, and its serializer
		// class name repeats the same spelling.
		ViSerializer<LoginActivitysStateArrayProperty>.AppendExec = LoginActivitysStateArrayPropertySerializer.Append;
		ViSerializer<LoginActivitysStateArrayProperty>.ReadExec = LoginActivitysStateArrayPropertySerializer.Read;
		ViSerializer<LoginActivitysStateArrayProperty>.ReadStringExec = LoginActivitysStateArrayPropertySerializer.Read;
		ViSerializer<LoginActivitysStateArrayProperty>.AppendDictionaryStringExec = LoginActivitysStateArrayPropertySerializer.Append;
		ViSerializer<LoginActivitysStateArrayProperty>.ReadDictionaryStringExec = LoginActivitysStateArrayPropertySerializer.Read;
		
		// LoginActivityProperty is a different closed type from the one above it, with its own
		// serializer class.
		ViSerializer<LoginActivityProperty>.AppendExec = LoginActivityPropertySerializer.Append;
		ViSerializer<LoginActivityProperty>.ReadExec = LoginActivityPropertySerializer.Read;
		ViSerializer<LoginActivityProperty>.ReadStringExec = LoginActivityPropertySerializer.Read;
		ViSerializer<LoginActivityProperty>.AppendDictionaryStringExec = LoginActivityPropertySerializer.Append;
		ViSerializer<LoginActivityProperty>.ReadDictionaryStringExec = LoginActivityPropertySerializer.Read;
		
		// ActivityContentProperty, ActivityContentArrayProperty and ActivityProperty each need a
		// full block. Registering one does nothing for the others.
		ViSerializer<ActivityContentProperty>.AppendExec = ActivityContentPropertySerializer.Append;
		ViSerializer<ActivityContentProperty>.ReadExec = ActivityContentPropertySerializer.Read;
		ViSerializer<ActivityContentProperty>.ReadStringExec = ActivityContentPropertySerializer.Read;
		ViSerializer<ActivityContentProperty>.AppendDictionaryStringExec = ActivityContentPropertySerializer.Append;
		ViSerializer<ActivityContentProperty>.ReadDictionaryStringExec = ActivityContentPropertySerializer.Read;
		
		ViSerializer<ActivityContentArrayProperty>.AppendExec = ActivityContentArrayPropertySerializer.Append;
		ViSerializer<ActivityContentArrayProperty>.ReadExec = ActivityContentArrayPropertySerializer.Read;
		ViSerializer<ActivityContentArrayProperty>.ReadStringExec = ActivityContentArrayPropertySerializer.Read;
		ViSerializer<ActivityContentArrayProperty>.AppendDictionaryStringExec = ActivityContentArrayPropertySerializer.Append;
		ViSerializer<ActivityContentArrayProperty>.ReadDictionaryStringExec = ActivityContentArrayPropertySerializer.Read;
		
		ViSerializer<ActivityProperty>.AppendExec = ActivityPropertySerializer.Append;
		ViSerializer<ActivityProperty>.ReadExec = ActivityPropertySerializer.Read;
		ViSerializer<ActivityProperty>.ReadStringExec = ActivityPropertySerializer.Read;
		ViSerializer<ActivityProperty>.AppendDictionaryStringExec = ActivityPropertySerializer.Append;
		ViSerializer<ActivityProperty>.ReadDictionaryStringExec = ActivityPropertySerializer.Read;
		
		// PartyInvitorProperty, PartyMemberProperty and PartySpaceMatchProperty are wired one
		// after another in the same way.
		ViSerializer<PartyInvitorProperty>.AppendExec = PartyInvitorPropertySerializer.Append;
		ViSerializer<PartyInvitorProperty>.ReadExec = PartyInvitorPropertySerializer.Read;
		ViSerializer<PartyInvitorProperty>.ReadStringExec = PartyInvitorPropertySerializer.Read;
		ViSerializer<PartyInvitorProperty>.AppendDictionaryStringExec = PartyInvitorPropertySerializer.Append;
		ViSerializer<PartyInvitorProperty>.ReadDictionaryStringExec = PartyInvitorPropertySerializer.Read;
		
		ViSerializer<PartyMemberProperty>.AppendExec = PartyMemberPropertySerializer.Append;
		ViSerializer<PartyMemberProperty>.ReadExec = PartyMemberPropertySerializer.Read;
		ViSerializer<PartyMemberProperty>.ReadStringExec = PartyMemberPropertySerializer.Read;
		ViSerializer<PartyMemberProperty>.AppendDictionaryStringExec = PartyMemberPropertySerializer.Append;
		ViSerializer<PartyMemberProperty>.ReadDictionaryStringExec = PartyMemberPropertySerializer.Read;
		
		ViSerializer<PartySpaceMatchProperty>.AppendExec = PartySpaceMatchPropertySerializer.Append;
		ViSerializer<PartySpaceMatchProperty>.ReadExec = PartySpaceMatchPropertySerializer.Read;
		ViSerializer<PartySpaceMatchProperty>.ReadStringExec = PartySpaceMatchPropertySerializer.Read;
		ViSerializer<PartySpaceMatchProperty>.AppendDictionaryStringExec = PartySpaceMatchPropertySerializer.Append;
		ViSerializer<PartySpaceMatchProperty>.ReadDictionaryStringExec = PartySpaceMatchPropertySerializer.Read;
		
		// PVPMatchProperty pairs with PVPMatchPropertySerializer.
		ViSerializer<PVPMatchProperty>.AppendExec = PVPMatchPropertySerializer.Append;
		ViSerializer<PVPMatchProperty>.ReadExec = PVPMatchPropertySerializer.Read;
		ViSerializer<PVPMatchProperty>.ReadStringExec = PVPMatchPropertySerializer.Read;
		ViSerializer<PVPMatchProperty>.AppendDictionaryStringExec = PVPMatchPropertySerializer.Append;
		ViSerializer<PVPMatchProperty>.ReadDictionaryStringExec = PVPMatchPropertySerializer.Read;
		
		// MatchSpaceScoreProperty, SpaceMatchProperty and SpaceMatchReadyProperty are three
		// independent registrations.
		ViSerializer<MatchSpaceScoreProperty>.AppendExec = MatchSpaceScorePropertySerializer.Append;
		ViSerializer<MatchSpaceScoreProperty>.ReadExec = MatchSpaceScorePropertySerializer.Read;
		ViSerializer<MatchSpaceScoreProperty>.ReadStringExec = MatchSpaceScorePropertySerializer.Read;
		ViSerializer<MatchSpaceScoreProperty>.AppendDictionaryStringExec = MatchSpaceScorePropertySerializer.Append;
		ViSerializer<MatchSpaceScoreProperty>.ReadDictionaryStringExec = MatchSpaceScorePropertySerializer.Read;
		
		ViSerializer<SpaceMatchProperty>.AppendExec = SpaceMatchPropertySerializer.Append;
		ViSerializer<SpaceMatchProperty>.ReadExec = SpaceMatchPropertySerializer.Read;
		ViSerializer<SpaceMatchProperty>.ReadStringExec = SpaceMatchPropertySerializer.Read;
		ViSerializer<SpaceMatchProperty>.AppendDictionaryStringExec = SpaceMatchPropertySerializer.Append;
		ViSerializer<SpaceMatchProperty>.ReadDictionaryStringExec = SpaceMatchPropertySerializer.Read;
		
		ViSerializer<SpaceMatchReadyProperty>.AppendExec = SpaceMatchReadyPropertySerializer.Append;
		ViSerializer<SpaceMatchReadyProperty>.ReadExec = SpaceMatchReadyPropertySerializer.Read;
		ViSerializer<SpaceMatchReadyProperty>.ReadStringExec = SpaceMatchReadyPropertySerializer.Read;
		ViSerializer<SpaceMatchReadyProperty>.AppendDictionaryStringExec = SpaceMatchReadyPropertySerializer.Append;
		ViSerializer<SpaceMatchReadyProperty>.ReadDictionaryStringExec = SpaceMatchReadyPropertySerializer.Read;
		
		// SpaceMemberProperty and PlayerSpaceItemArrayProperty follow the same five-slot pattern.
		ViSerializer<SpaceMemberProperty>.AppendExec = SpaceMemberPropertySerializer.Append;
		ViSerializer<SpaceMemberProperty>.ReadExec = SpaceMemberPropertySerializer.Read;
		ViSerializer<SpaceMemberProperty>.ReadStringExec = SpaceMemberPropertySerializer.Read;
		ViSerializer<SpaceMemberProperty>.AppendDictionaryStringExec = SpaceMemberPropertySerializer.Append;
		ViSerializer<SpaceMemberProperty>.ReadDictionaryStringExec = SpaceMemberPropertySerializer.Read;
		
		ViSerializer<PlayerSpaceItemArrayProperty>.AppendExec = PlayerSpaceItemArrayPropertySerializer.Append;
		ViSerializer<PlayerSpaceItemArrayProperty>.ReadExec = PlayerSpaceItemArrayPropertySerializer.Read;
		ViSerializer<PlayerSpaceItemArrayProperty>.ReadStringExec = PlayerSpaceItemArrayPropertySerializer.Read;
		ViSerializer<PlayerSpaceItemArrayProperty>.AppendDictionaryStringExec = PlayerSpaceItemArrayPropertySerializer.Append;
		ViSerializer<PlayerSpaceItemArrayProperty>.ReadDictionaryStringExec = PlayerSpaceItemArrayPropertySerializer.Read;
		
		// PlayerGameResultMemberProperty is registered first in this group of three types.
		ViSerializer<PlayerGameResultMemberProperty>.AppendExec = PlayerGameResultMemberPropertySerializer.Append;
		ViSerializer<PlayerGameResultMemberProperty>.ReadExec = PlayerGameResultMemberPropertySerializer.Read;
		ViSerializer<PlayerGameResultMemberProperty>.ReadStringExec = PlayerGameResultMemberPropertySerializer.Read;
		ViSerializer<PlayerGameResultMemberProperty>.AppendDictionaryStringExec = PlayerGameResultMemberPropertySerializer.Append;
		ViSerializer<PlayerGameResultMemberProperty>.ReadDictionaryStringExec = PlayerGameResultMemberPropertySerializer.Read;
		
		// PlayerGameResultMemberPropertyPtr places the Ptr suffix after Property, unlike the
		// earlier Ptr types, and its serializer class name follows that exact spelling. It is
		// still a separate closed type with its own slots.
		ViSerializer<PlayerGameResultMemberPropertyPtr>.AppendExec = PlayerGameResultMemberPropertyPtrSerializer.Append;
		ViSerializer<PlayerGameResultMemberPropertyPtr>.ReadExec = PlayerGameResultMemberPropertyPtrSerializer.Read;
		ViSerializer<PlayerGameResultMemberPropertyPtr>.ReadStringExec = PlayerGameResultMemberPropertyPtrSerializer.Read;
		ViSerializer<PlayerGameResultMemberPropertyPtr>.AppendDictionaryStringExec = PlayerGameResultMemberPropertyPtrSerializer.Append;
		ViSerializer<PlayerGameResultMemberPropertyPtr>.ReadDictionaryStringExec = PlayerGameResultMemberPropertyPtrSerializer.Read;
		
		// PlayerGameResultMemberArrayProperty and GameResultProperty are each registered in their
		// own block.
		ViSerializer<PlayerGameResultMemberArrayProperty>.AppendExec = PlayerGameResultMemberArrayPropertySerializer.Append;
		ViSerializer<PlayerGameResultMemberArrayProperty>.ReadExec = PlayerGameResultMemberArrayPropertySerializer.Read;
		ViSerializer<PlayerGameResultMemberArrayProperty>.ReadStringExec = PlayerGameResultMemberArrayPropertySerializer.Read;
		ViSerializer<PlayerGameResultMemberArrayProperty>.AppendDictionaryStringExec = PlayerGameResultMemberArrayPropertySerializer.Append;
		ViSerializer<PlayerGameResultMemberArrayProperty>.ReadDictionaryStringExec = PlayerGameResultMemberArrayPropertySerializer.Read;
		
		ViSerializer<GameResultProperty>.AppendExec = GameResultPropertySerializer.Append;
		ViSerializer<GameResultProperty>.ReadExec = GameResultPropertySerializer.Read;
		ViSerializer<GameResultProperty>.ReadStringExec = GameResultPropertySerializer.Read;
		ViSerializer<GameResultProperty>.AppendDictionaryStringExec = GameResultPropertySerializer.Append;
		ViSerializer<GameResultProperty>.ReadDictionaryStringExec = GameResultPropertySerializer.Read;
		
		// The goal-related types from here to the end, GoalStateProperty, GoalStateArrayProperty,
		// GoalProperty and GoalRewardProperty, are four independent blocks.
		ViSerializer<GoalStateProperty>.AppendExec = GoalStatePropertySerializer.Append;
		ViSerializer<GoalStateProperty>.ReadExec = GoalStatePropertySerializer.Read;
		ViSerializer<GoalStateProperty>.ReadStringExec = GoalStatePropertySerializer.Read;
		ViSerializer<GoalStateProperty>.AppendDictionaryStringExec = GoalStatePropertySerializer.Append;
		ViSerializer<GoalStateProperty>.ReadDictionaryStringExec = GoalStatePropertySerializer.Read;
		
		ViSerializer<GoalStateArrayProperty>.AppendExec = GoalStateArrayPropertySerializer.Append;
		ViSerializer<GoalStateArrayProperty>.ReadExec = GoalStateArrayPropertySerializer.Read;
		ViSerializer<GoalStateArrayProperty>.ReadStringExec = GoalStateArrayPropertySerializer.Read;
		ViSerializer<GoalStateArrayProperty>.AppendDictionaryStringExec = GoalStateArrayPropertySerializer.Append;
		ViSerializer<GoalStateArrayProperty>.ReadDictionaryStringExec = GoalStateArrayPropertySerializer.Read;
		
		ViSerializer<GoalProperty>.AppendExec = GoalPropertySerializer.Append;
		ViSerializer<GoalProperty>.ReadExec = GoalPropertySerializer.Read;
		ViSerializer<GoalProperty>.ReadStringExec = GoalPropertySerializer.Read;
		ViSerializer<GoalProperty>.AppendDictionaryStringExec = GoalPropertySerializer.Append;
		ViSerializer<GoalProperty>.ReadDictionaryStringExec = GoalPropertySerializer.Read;
		
		// GoalRewardProperty's block is the last one. Only once its five lines have run has Start
		// assigned every one of the 470 slots.
		ViSerializer<GoalRewardProperty>.AppendExec = GoalRewardPropertySerializer.Append;
		ViSerializer<GoalRewardProperty>.ReadExec = GoalRewardPropertySerializer.Read;
		ViSerializer<GoalRewardProperty>.ReadStringExec = GoalRewardPropertySerializer.Read;
		ViSerializer<GoalRewardProperty>.AppendDictionaryStringExec = GoalRewardPropertySerializer.Append;
		ViSerializer<GoalRewardProperty>.ReadDictionaryStringExec = GoalRewardPropertySerializer.Read;
		
    }
    
    /// <summary>
    /// Has an empty body. The delegates stored by Start stay in the ViSerializer&lt;T&gt; slots
    /// after End returns.
    /// </summary>
    public static void End()
    {
    }
}
