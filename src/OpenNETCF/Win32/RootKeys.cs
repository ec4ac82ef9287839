/*
 * Maps the four predefined Win32 registry roots to their fixed handle values.
 */
namespace OpenNETCF.Win32
{
    internal enum RootKeys : uint
    {
        ClassesRoot = 0x80000000,
        CurrentUser = 0x80000001,
        LocalMachine = 0x80000002,
        Users = 0x80000003
    }
}
