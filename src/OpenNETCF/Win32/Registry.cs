namespace OpenNETCF.Win32
{
	/// <summary>
	/// provides access to the system registry tree. This class cannot be inherited.
	/// </summary>
	public sealed class Registry
	{
		/// <summary>
		/// registry Key HKEY_LOCAL_MACHINE
		/// </summary>
		public static readonly RegistryKey LocalMachine = new RegistryKey(0x80000002u, "\\HKEY_LOCAL_MACHINE", true, true);
		/// <summary>
		/// registry Key HKEY_CURRENT_USER
		/// </summary>
		public static readonly RegistryKey CurrentUser = new RegistryKey(0x80000001u, "\\HKEY_CURRENT_USER", true, true);
		/// <summary>
		/// registry Key HKEY_CLASSES_ROOT
		/// </summary>
		public static readonly RegistryKey ClassesRoot = new RegistryKey(0x80000000u, "\\HKEY_CLASSES_ROOT", true, true);
		/// <summary>
		/// registry Key HKEY_USERS
		/// </summary>
		public static readonly RegistryKey Users = new RegistryKey(0x80000003u, "\\HKEY_USERS", true, true);
	}
}
