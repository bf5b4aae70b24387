/*
 * Serializes the twelve fields written for a ClientDeviceProperty in one fixed order across three
 * stream forms: device and graphics strings, two Int32 memory sizes and the Int16 screen values.
 * Append and Read on ViOStream/ViIStream form a matched binary pair. The ViStringIStream Read
 * parses the same sequence and returns false at the first field that fails. The
 * ViStringDictionaryStream pair names each value by a dotted key. A change to field order or field
 * type has to be made in all five methods together, or data written by one side will be misread by
 * the other.
 */
using System;

public static class ClientDevicePropertySerializer
{
	#region Append
	/// <summary>
	/// Fields are written in declaration order and mix String, Int32 and Int16 values, so the
	/// reader must use the same type for each slot as is written here.
	/// </summary>
	public static void Append(ViOStream OS, ClientDeviceProperty value)
	{
		ViSerializer<String>.Append(OS, value.DeviceName);
		ViSerializer<String>.Append(OS, value.DeviceModel);
		ViSerializer<String>.Append(OS, value.DeviceUniqueIdentifier);
		ViSerializer<Int32>.Append(OS, value.SystemMemorySize);
		ViSerializer<String>.Append(OS, value.OperatingSystem);
		ViSerializer<String>.Append(OS, value.ProcessorType);
		ViSerializer<String>.Append(OS, value.GraphicsDeviceName);
		ViSerializer<String>.Append(OS, value.GraphicsDeviceVendor);
		ViSerializer<String>.Append(OS, value.GraphicsDeviceVersion);
		ViSerializer<Int32>.Append(OS, value.GraphicsMemorySize);
		ViSerializer<Int16>.Append(OS, value.ScreenX);
		ViSerializer<Int16>.Append(OS, value.ScreenY);
	}
	#endregion
	#region Read
	/// <summary>
	/// value is an out struct filled field by field, so every field has to be assigned by these
	/// reads before the method returns.
	/// </summary>
	public static void Read(ViIStream IS, out ClientDeviceProperty value)
	{
		ViSerializer<String>.Read(IS, out value.DeviceName);
		ViSerializer<String>.Read(IS, out value.DeviceModel);
		ViSerializer<String>.Read(IS, out value.DeviceUniqueIdentifier);
		ViSerializer<Int32>.Read(IS, out value.SystemMemorySize);
		ViSerializer<String>.Read(IS, out value.OperatingSystem);
		ViSerializer<String>.Read(IS, out value.ProcessorType);
		ViSerializer<String>.Read(IS, out value.GraphicsDeviceName);
		ViSerializer<String>.Read(IS, out value.GraphicsDeviceVendor);
		ViSerializer<String>.Read(IS, out value.GraphicsDeviceVersion);
		ViSerializer<Int32>.Read(IS, out value.GraphicsMemorySize);
		ViSerializer<Int16>.Read(IS, out value.ScreenX);
		ViSerializer<Int16>.Read(IS, out value.ScreenY);
	}
	public static bool Read(ViStringIStream IS, out ClientDeviceProperty value)
	{
		// Starting from default keeps value assigned when an early return skips the remaining
		// fields. For example, a failure at SystemMemorySize returns false with the three strings
		// already parsed and every later field left at its default.
		value = default(ClientDeviceProperty);
		if(false == ViSerializer<String>.Read(IS, out value.DeviceName))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.DeviceModel))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.DeviceUniqueIdentifier))
			return false;
		if(false == ViSerializer<Int32>.Read(IS, out value.SystemMemorySize))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.OperatingSystem))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.ProcessorType))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.GraphicsDeviceName))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.GraphicsDeviceVendor))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.GraphicsDeviceVersion))
			return false;
		if(false == ViSerializer<Int32>.Read(IS, out value.GraphicsMemorySize))
			return false;
		if(false == ViSerializer<Int16>.Read(IS, out value.ScreenX))
			return false;
		if(false == ViSerializer<Int16>.Read(IS, out value.ScreenY))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	/// <summary>
	/// Each key is head plus a dot plus the field name, so head "Device" yields "Device.ScreenX"
	/// for the last entry.
	/// </summary>
	public static void Append(ViStringDictionaryStream OS,string head, ClientDeviceProperty value)
	{ 
		ViSerializer<String>.Append(OS,head+".DeviceName",value.DeviceName);
		ViSerializer<String>.Append(OS,head+".DeviceModel",value.DeviceModel);
		ViSerializer<String>.Append(OS,head+".DeviceUniqueIdentifier",value.DeviceUniqueIdentifier);
		ViSerializer<Int32>.Append(OS,head+".SystemMemorySize",value.SystemMemorySize);
		ViSerializer<String>.Append(OS,head+".OperatingSystem",value.OperatingSystem);
		ViSerializer<String>.Append(OS,head+".ProcessorType",value.ProcessorType);
		ViSerializer<String>.Append(OS,head+".GraphicsDeviceName",value.GraphicsDeviceName);
		ViSerializer<String>.Append(OS,head+".GraphicsDeviceVendor",value.GraphicsDeviceVendor);
		ViSerializer<String>.Append(OS,head+".GraphicsDeviceVersion",value.GraphicsDeviceVersion);
		ViSerializer<Int32>.Append(OS,head+".GraphicsMemorySize",value.GraphicsMemorySize);
		ViSerializer<Int16>.Append(OS,head+".ScreenX",value.ScreenX);
		ViSerializer<Int16>.Append(OS,head+".ScreenY",value.ScreenY);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out ClientDeviceProperty value)
	{
		// Constructing a fresh value first gives the out parameter a defined state before the
		// field reads run.
		value = new ClientDeviceProperty();
		ViSerializer<String>.Read(IS,head,out value.DeviceName);
		ViSerializer<String>.Read(IS,head,out value.DeviceModel);
		ViSerializer<String>.Read(IS,head,out value.DeviceUniqueIdentifier);
		ViSerializer<Int32>.Read(IS,head,out value.SystemMemorySize);
		ViSerializer<String>.Read(IS,head,out value.OperatingSystem);
		ViSerializer<String>.Read(IS,head,out value.ProcessorType);
		ViSerializer<String>.Read(IS,head,out value.GraphicsDeviceName);
		ViSerializer<String>.Read(IS,head,out value.GraphicsDeviceVendor);
		ViSerializer<String>.Read(IS,head,out value.GraphicsDeviceVersion);
		ViSerializer<Int32>.Read(IS,head,out value.GraphicsMemorySize);
		ViSerializer<Int16>.Read(IS,head,out value.ScreenX);
		ViSerializer<Int16>.Read(IS,head,out value.ScreenY);
	}
	#endregion
}
