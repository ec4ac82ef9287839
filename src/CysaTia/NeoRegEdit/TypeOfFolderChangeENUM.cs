/*
 * Names the three kinds of change a folder can undergo.
 */
using OpenNETCF.Win32;
using Microsoft.Win32;

namespace CysaTia.NeoRegEdit
{
    public enum TypeOfFolderChangeENUM
    {
        Added,
        Edited,
        Deleted
    }
}
