/*
 * Holds two static, process-wide snapshot tables, one for folders and one for values.
 */
using System.Windows.Forms;
using OpenNETCF.Win32;
using Microsoft.Win32;
using System.Collections;


internal class RegistryState
{
    internal static Hashtable FolderSnapshots;
    internal static Hashtable ValueSnapshots;
}
