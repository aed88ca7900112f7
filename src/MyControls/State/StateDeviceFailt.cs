/*
 * Fault state of one device: the parameters that the fault search reads from it (AKP READB:
 * device, parameter, value), each kept in a ParammStateFaultDevice. A parameter reads 0 when it is
 * in order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sytatia.MyControls.State
{
    public class StateDeviceFailt
    {
        /// <summary>
        /// Параметры, которые читаются у каждого устройства
        /// </summary>
        public static readonly List<NV<int>> ListParamm = new List<NV<int>>
        {
            new NV<int>("Неисправность", 1),
            new NV<int>("Вскрытие корпуса", 2),
        };

        public Device CurrentDevice { get; set; }
        public List<ParammStateFaultDevice> Paramms { get; } = new List<ParammStateFaultDevice>();

        public StateDeviceFailt(Device device)
        {
            CurrentDevice = device;
            foreach (NV<int> paramm in ListParamm)
                Paramms.Add(new ParammStateFaultDevice { Name = paramm.Name, NumberParamm = paramm.Value });
        }

        public void SetReadB(int numberParamm, int valueParamm)
        {
            ParammStateFaultDevice paramm = Paramms.FirstOrDefault(x => x.NumberParamm == numberParamm);
            if (paramm == null)
                return;
            paramm.ValueParamm = valueParamm;
            paramm.isRead = true;
        }

        /// <summary>
        /// Текст состояния (full - по каждому параметру) и исправно ли устройство
        /// </summary>
        public NV<bool> DisplayState(bool full)
        {
            List<ParammStateFaultDevice> read = Paramms.Where(x => x.isRead).ToList();
            List<ParammStateFaultDevice> fault = read.Where(x => x.ValueParamm != 0).ToList();
            string text;
            if (full)
                text = string.Join("\r\n", Paramms.Select(x => x.Name + ": " + (!x.isRead ? "нет данных" : x.ValueParamm == 0 ? "норма" : "код " + x.ValueParamm)));
            else if (read.Count == 0)
                text = "Н/Д";
            else
                text = fault.Count == 0 ? "Норма" : string.Join(", ", fault.Select(x => x.Name + " (код " + x.ValueParamm + ")"));
            return new NV<bool>(text, fault.Count == 0);
        }
    }
}
