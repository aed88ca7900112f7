/*
 * Measured state of one device's address lines: voltage (V) and resistance (Ohm) on line 1 and on
 * line 2, from the panel's answers to the line measurement (AKP MSR: device, volts, ohms).
 */
namespace Sytatia.MyControls.State
{
    public class StateDevicePusk
    {
        public Device CurrentDevice { get; set; }
        public int V1 { get; set; }
        public int Om1 { get; set; }
        public int V2 { get; set; }
        public int Om2 { get; set; }

        public StateDevicePusk(Device device)
        {
            CurrentDevice = device;
        }

        /// <summary>
        /// Ответ измерения {устройство, вольты, омы} для линии line
        /// </summary>
        public void SetMSR(byte[] data, int line)
        {
            if (line == 1)
            {
                V1 = data[1];
                Om1 = data[2];
            }
            if (line == 2)
            {
                V2 = data[1];
                Om2 = data[2];
            }
        }

        public void SetDefault()
        {
            V1 = Om1 = V2 = Om2 = 0;
        }
    }
}
