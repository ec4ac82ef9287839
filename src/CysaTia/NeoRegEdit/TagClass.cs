namespace CysaTia.NeoRegEdit
{
	/// <summary>
	/// Tag of a tree node: Type is "K" for a key not yet enumerated, "E" for an enumerated key and
	/// "V" for a value; FullPath is the key path and Value the key or value name.
	/// </summary>
	public class TagClass
	{
		public string Type;
		public string FullPath;
		public string Value;
	}
}
