using UnityEngine;

using System.Collections.Generic;//数値型はSystem.Collections.GenericのListのみ対応
using System.IO;//バイナリ書き込み時のみ

/// <summary>
/// シリアライザのuint版
/// </summary>
public static class UInt32Serializer {
	/// <summary>
	/// ViByteOStreamのAppendを呼び出す
	/// </summary>
	public static void Append(ViOStream OS, uint value){OS.Append(value);}

	/// <summary>
	/// ViByteOStreamのAppendを呼び出す
	/// </summary>
	public static void Append(ViOStream OS, List<uint> list){OS.Append(list);}

	/// <summary>
	/// ViByteIStreamのReadを呼び出す
	/// </summary>
	public static void Read(ViIStream IS, out uint value){IS.Read(out value);}

	/// <summary>
	/// ViByteIStreamのReadを呼び出す
	/// </summary>
	public static void Read(ViIStream IS, out List<uint> list){IS.Read(out list);}

	
	/// <summary>
	/// ViStringIStreamのReadを呼び出す
	/// </summary>
	public static bool Read(ViStringIStream IS, out uint value){return IS.Read(out value);}
	/// <summary>
	/// ViStringIStreamのReadを呼び出す
	/// </summary>
	public static bool Read(ViStringIStream IS, out List<uint> list){return IS.Read(out list);}
	
	


	/// <summary>
	/// 辞書形式の出力
	/// </summary>
	public static void Append(ViStringDictionaryStream OS, string head, uint value){OS.Add(head, value.ToString());}
	
	
	/// <summary>
	/// 辞書形式の入力
	/// </summary>
	public static void Read(ViStringDictionaryStream IS, string head, out uint value)
	{
		string temp = string.Empty;
		// The key must match the head passed to Append, which stored value.ToString() under it. A
		// missing key comes back as the default instead of failing, so this method cannot report
		// it.
		temp = IS.Get(head, string.Empty);
		// Parsing is left to ViStringSerialize. This method returns nothing, so callers cannot
		// tell a missing or unparsable entry from a stored one.
		ViStringSerialize.Read(temp, out value);
	}
}
