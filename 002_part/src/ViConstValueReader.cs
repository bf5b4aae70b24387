using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Named config values, loaded from the children of a Root element:
/// &lt;Name&gt;value&lt;/Name&gt; or &lt;Item Name="Name" Value="value"/&gt;. A later Load overrides.
/// </summary>
public static class ViConstValueReader
{
	private static Dictionary<string, string> s_values = new Dictionary<string, string>();
	private static int s_version;

	internal static int Version
	{
		get
		{
			return s_version;
		}
	}

	public static void Load(XmlElement root)
	{
		if (root == null)
		{
			return;
		}
		foreach (XmlNode node in root.ChildNodes)
		{
			XmlElement element = node as XmlElement;
			if (element == null)
			{
				continue;
			}
			string name = element.HasAttribute("Name") ? element.GetAttribute("Name") : element.Name;
			s_values[name] = element.HasAttribute("Value") ? element.GetAttribute("Value") : element.InnerText.Trim();
		}
		++s_version;
	}

	internal static bool TryGet(string name, out string value)
	{
		return s_values.TryGetValue(name, out value);
	}
}
