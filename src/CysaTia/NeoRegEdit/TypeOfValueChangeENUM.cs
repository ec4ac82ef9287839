/*
 * Names the three kinds of change a value can undergo.
 */
using OpenNETCF.Win32;
using Microsoft.Win32;

namespace CysaTia.NeoRegEdit
{
    public enum TypeOfValueChangeENUM
    {
        Added,
        Edited,
        Deleted
    }
}
