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
		public static readonly RegistryKey LocalMachine = new RegistryKey((uint)RootKeys.LocalMachine, "\\HKEY_LOCAL_MACHINE", true, true);
		/// <summary>
		/// registry Key HKEY_CURRENT_USER
		/// </summary>
		public static readonly RegistryKey CurrentUser = new RegistryKey((uint)RootKeys.CurrentUser, "\\HKEY_CURRENT_USER", true, true);
		/// <summary>
		/// registry Key HKEY_CLASSES_ROOT
		/// </summary>
		public static readonly RegistryKey ClassesRoot = new RegistryKey((uint)RootKeys.ClassesRoot, "\\HKEY_CLASSES_ROOT", true, true);
		/// <summary>
		/// registry Key HKEY_USERS
		/// </summary>
		public static readonly RegistryKey Users = new RegistryKey((uint)RootKeys.Users, "\\HKEY_USERS", true, true);
	}
}
