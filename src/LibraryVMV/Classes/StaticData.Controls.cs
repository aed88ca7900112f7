/*
 * The items of the device and key lists that were clicked last.
 */
using Sytatia.MyControls.DeviceList;
using Sytatia.MyControls.KeyList;

namespace LibraryVMV.Classes
{
    public static partial class StaticData
    {
        public static UsItemDeviceList OldClickDevice;
        public static UsItemKeyList OldClickKey;
    }
}
