/*
 * Holds one zone and tests devices against it, so a device list can be narrowed to that zone's
 * members.
 */
using LibraryVMV;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Sytatia
{
    public partial class Form1 : Form
    {
        private sealed class ZoneDeviceFilter
        {
            public Zone zone;

            public ZoneDeviceFilter()
            {
            }

            internal bool IsInZone(Device x)
            {
                // Membership is decided by zone number alone, not by object identity.
                return x.NumberZone == this.zone.Number;
            }
        }
    }
}
