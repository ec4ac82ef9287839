// Stand-in for the OpenNETCF library's RegistryKey over the device's registry. It is not the
// library: it holds only the members that this program calls and hands each one on to Mono's
// Microsoft.Win32 registry, which keeps the keys here.
using System;

namespace OpenNETCF.Win32
{
	/// <summary>
	/// A key of the registry. Name is "\HKEY_CURRENT_USER" for a root and the parent's Name, a
	/// backslash and the path below it for a subkey.
	/// </summary>
	public sealed class RegistryKey
	{
		private Microsoft.Win32.RegistryKey key;
		private string name;

		/// <summary>
		/// Opens a root key; the handle picks the hive, as RootKeys says.
		/// </summary>
		internal RegistryKey(uint handle, string name, bool writable, bool root)
		{
			switch ((RootKeys)handle)
			{
				case RootKeys.ClassesRoot:
					key = Microsoft.Win32.Registry.ClassesRoot;
					break;
				case RootKeys.CurrentUser:
					key = Microsoft.Win32.Registry.CurrentUser;
					break;
				case RootKeys.LocalMachine:
					key = Microsoft.Win32.Registry.LocalMachine;
					break;
				case RootKeys.Users:
					key = Microsoft.Win32.Registry.Users;
					break;
				default:
					throw new ArgumentException("Unknown root key handle", "handle");
			}
			this.name = name;
		}

		private RegistryKey(Microsoft.Win32.RegistryKey key, string name)
		{
			this.key = key;
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Returns null when the key is missing. A leading backslash is allowed.
		/// </summary>
		public RegistryKey OpenSubKey(string name, bool writable)
		{
			name = name.TrimStart('\\');
			Microsoft.Win32.RegistryKey subKey = key.OpenSubKey(name, writable);
			return (subKey == null) ? null : new RegistryKey(subKey, this.name + "\\" + name);
		}

		public RegistryKey CreateSubKey(string subkey)
		{
			subkey = subkey.TrimStart('\\');
			return new RegistryKey(key.CreateSubKey(subkey), name + "\\" + subkey);
		}

		/// <summary>
		/// Deletes the key with all its subkeys and values.
		/// </summary>
		public void DeleteSubKey(string subkey, bool throwOnMissingSubKey)
		{
			key.DeleteSubKeyTree(subkey.TrimStart('\\'), throwOnMissingSubKey);
		}

		public string[] GetSubKeyNames()
		{
			return key.GetSubKeyNames();
		}

		public string[] GetValueNames()
		{
			return key.GetValueNames();
		}

		public object GetValue(string name)
		{
			return key.GetValue(name);
		}

		public object GetValue(string name, object defaultValue)
		{
			return key.GetValue(name, defaultValue);
		}

		public void SetValue(string name, object value)
		{
			key.SetValue(name, value);
		}

		public void DeleteValue(string name, bool throwOnMissingValue)
		{
			key.DeleteValue(name, throwOnMissingValue);
		}

		public void Flush()
		{
			key.Flush();
		}

		public void Close()
		{
			key.Close();
		}
	}
}
