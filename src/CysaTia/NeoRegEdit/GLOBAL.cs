/*
 * Provides two static helpers used by the forms. One releases a registry key after use but only
 * flushes the four root keys, and the other checks a registration code against the code
 * Rpn.DynaReg.GenCode derives from a name and a fixed equation string.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.Win32;

namespace CysaTia.NeoRegEdit
{
	public class Global
	{
		#region Static Global Methods

		public static void CloseParentKey(RegistryKey key)
		{
			// Root keys are only flushed, never closed
			if ((key.Name.CompareTo(OpenNETCF.Win32.Registry.ClassesRoot.Name) != 0)
				&& (key.Name.CompareTo(OpenNETCF.Win32.Registry.CurrentUser.Name) != 0)
				&& (key.Name.CompareTo(OpenNETCF.Win32.Registry.LocalMachine.Name) != 0)
				&& (key.Name.CompareTo(OpenNETCF.Win32.Registry.Users.Name) != 0))
			{
				key.Flush();
				key.Close();
			}
			else
			{
				key.Flush();
			}
		}

    //*************************************************************************
    public static bool ValidateCode(string code, string name)
    {
      const string Equation = "i 0 == 935 * key + c +";

      // The check is an exact, case-sensitive string comparison of the entered code with the
      // generated one.
      string strCode = Rpn.DynaReg.GenCode(name, Equation);

      if (code == strCode)
        return true;
      else
        return false;
    }
    #endregion
  }
}
