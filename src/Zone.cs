/*
 * Models one alarm zone: its number, name, option flags and two delays. It is saved to and loaded
 * from a 3-byte configuration record and a separate name record. The nested ZoneStaticClass works
 * out a zone's type from the devices assigned to it, taking Fire, Secure, Mixed or None. It also
 * decides whether the zone mixes different device types, and GetBytes takes that result as a
 * parameter. The remaining methods give sticker colours for display and reset the option fields to
 * their defaults.
 */
using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using Sytatia.Properties;

namespace Sytatia
{
    /// <summary>
    /// Класс объекта зоны прибора
    /// </summary>
    public class Zone
    {
        /// <summary>
        /// The numeric values are the zone type codes. Other carries the same display text as None,
        /// so the two look alike in the interface.
        /// </summary>
        public enum EnTypeZone
        {
            /// <summary>
            /// Не определен тип зоны/Ошибка
            /// </summary>
            [Description("Не определена")]
            None = 0x00,
            /// <summary>
            /// Пожарная зона
            /// </summary>
            [Description("Пожарная")]
            Fire = 0x01,
            /// <summary>
            /// Охранная зона
            /// </summary>
            [Description("Охранная")]
            Secure = 0x02,
            /// <summary>
            /// Зона оповещения
            /// </summary>
            [Description("Оповещения")]
            Notification = 0x03,
            /// <summary>
            /// Смешанная зона
            /// </summary>
            [Description("Смешанная")]
            Mixed = 0x04,
            /// <summary>
            /// Другая зона
            /// </summary>
            [Description("Не определена")]
            Other = 0x05,
        }

        /// <summary>
        /// Номер зоны
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Название зоны
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Разрешить задержку выхода
        /// </summary>
        public bool DelayOutAllow { get; set; } = false;

        /// <summary>
        /// Неисправность зоны
        /// </summary>
        public bool FaultZone { get; set; } = false;

        /// <summary>
        /// Тревожная кнопка для зоны
        /// </summary>
        public bool AlarmButton { get; set; } = false;

        /// <summary>
        /// Автовзятие
        /// </summary>
        public bool AutoTake { get; set; } = false;

        /// <summary>
        /// Отключить светодиоды контролльных ламп
        /// </summary>
        public bool LedDisconnect { get; set; } = false;

        /// <summary>
        /// Тихая тревога
        /// </summary>
        public bool TihAlarm { get; set; } = false;

        /// <summary>
        /// Смешанная зона
        /// </summary>
        public bool MixedDevice { get; set; } = false;

        /// <summary>
        /// Задержка выхода
        /// </summary>
        public int DelayOut { get; set; } = 0;

        /// <summary>
        /// Задержка сообщения о неисправности
        /// </summary>
        public int DelayFaultZone { get; set; } = 0;

        /// <summary>
        /// Свойства класса для определения типов зон
        /// </summary>
        public static class ZoneStaticClass
        {
            /// <summary>
            /// Получить тип зоны по номеру зоны, в котоой находятся устройства  
            /// </summary>
            /// <param name="list"></param>
            /// <param name="numberZone"></param>
            /// <returns></returns>
            public static EnTypeZone GetTypeZone(List<Device> list, int numberZone)
            {
                // Only fire and security devices decide the result. Sounders (Notification) and
                // readers (Other) are ignored, so a zone holding only sounders gives None.
                // Example: one IP_D and one IO_MK in the zone give Mixed, while two IP_T give
                // Fire.
                EnTypeZone valueOut = EnTypeZone.None;

                // определяем типы устройств в зоне выбранной
                List<Device> devicesInZone = list.Where(x => x.NumberZone == numberZone).ToList();

                // если есть хотябы 1 пожарное у
                bool fire = devicesInZone.Any(x => x.GetTypeZoneDevice() == EnTypeZone.Fire);
                // если есть хотябы 1 охранное
                bool secure = devicesInZone.Any(x => x.GetTypeZoneDevice() == EnTypeZone.Secure);
                // смешанный, если пожарка и охранка
                if (fire == true && secure == true)
                {
                    // Mixed is checked first, because a zone holding both kinds would otherwise be
                    // reported as Fire.
                    return EnTypeZone.Mixed;
                }
                if (fire == true && secure == false)
                {
                    return EnTypeZone.Fire;
                }
                if (fire == false && secure == true)
                {
                    return EnTypeZone.Secure;
                }
                // Reached when the zone has no devices, or only notification devices, readers or
                // empty slots. The result is None.
                return valueOut;
            }

            /// <summary>
            /// Является ли смешанным шлейфом
            /// </summary>
            /// <param name="list"></param>
            /// <param name="numberZone"></param>
            /// <returns></returns>
            public static bool IsMixedDevice(List<Device> list, int numberZone)
            {
                // определяем типы устройств в зоне выбранной
                List<Device> devicesInZone = list.Where(x => x.NumberZone == numberZone).ToList();

                // Devices are compared by exact type code, not by zone category. IO_MK and IO_IK
                // in one zone already count as mixed, even though both are security devices.
                Device.EnTypeDevice firstTypeDevice = Device.EnTypeDevice.None; // определяем первый тип устройства
                foreach (Device device in devicesInZone)
                {
                    // Leading devices typed None leave the first type unset, so the comparison
                    // starts from the first typed device.
                    if (firstTypeDevice == Device.EnTypeDevice.None)
                    {
                        firstTypeDevice = device.Type; // пересохраняем тип
                    }
                    else
                    {
                        // Any later device whose type differs from the first one, including a slot
                        // typed None, ends the scan with true.
                        if (firstTypeDevice != device.Type) // если тип снова не совпал(на втором витке)
                        {
                            return true;
                        }
                    }
                }
                // The result is false for an empty zone or when all devices share one type.
                return false;
            }
        }

        /// <summary>
        /// Получить цвет обводки стикера зоны
        /// </summary>
        /// <param name="select"></param>
        /// <returns></returns>
        public System.Drawing.Color GetColorBorder(bool select)
        {
            // A selected sticker gets a black border, and an unselected one a light gray border.
            if (select == false)
            {
                return System.Drawing.Color.LightGray;
            }
            else
            {
                return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Получить цвет шрифта номера зоны
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color GetColorFont(bool select)
        {
            // The selected font colour comes from the program's colour settings, and unselected
            // text is light gray.
            if (select == true)
            {
                return StaticData.ColorsProgramm.SelectItemToList;
            }
            else
            {
                return System.Drawing.Color.LightGray;
            }
        }

        public void FakeData()
        {
            DelayOutAllow = Convert.ToBoolean(StaticData.r.Next(2));
            FaultZone = Convert.ToBoolean(StaticData.r.Next(2));
            AlarmButton = Convert.ToBoolean(StaticData.r.Next(2));
            AutoTake = Convert.ToBoolean(StaticData.r.Next(2));
            LedDisconnect = Convert.ToBoolean(StaticData.r.Next(2));

            DelayOut = StaticData.r.Next(255);
            DelayFaultZone = StaticData.r.Next(255);
        }

        /// <summary>
        /// Заполнить параметры пороговые стандартными значениями
        /// </summary>
        public void SetDefault()
        {
            // Resets the same fields that SetDefaultParammFull resets through
            // SetDefaultParammSecure. Number is not changed.
            Description = "";

            DelayOutAllow = false;
            FaultZone = false;
            AlarmButton = false;
            AutoTake = false;
            LedDisconnect = false;
            TihAlarm = false;
            MixedDevice = false;

            DelayOut = 0;
            DelayFaultZone = 0;
        }

        /// <summary>
        /// Заполнить общие параметры
        /// </summary>
        public void SetDefaultParammFull()
        {
            Description = ""; // знания про зону
            SetDefaultParammSecure(); // параметры охранной зоны
            // Has no effect at present, because SetDefaultParammFire has an empty body.
            SetDefaultParammFire(); // параметры пожарной зоны
        }

        /// <summary>
        /// Заполнить параметры только для охранки
        /// </summary>
        public void SetDefaultParammSecure()
        {
            DelayOutAllow = false; // Разрешить задержку выхода
            FaultZone = false; // Неисправность зоны
            AlarmButton = false; // Тревожная кнопка для зоны
            AutoTake = false; // Автовзятие
            LedDisconnect = false; // Отключить светодиоды контролльных ламп
            TihAlarm = false; // Тихая тревога
            MixedDevice = false; // Смешанная зона

            DelayOut = 0; // Задержка выхода
            DelayFaultZone = 0; // Задержка сообщения о неисправности
        }

        /// <summary>
        /// Заполнить параметры только для пожарки
        /// </summary>
        public void SetDefaultParammFire()
        {

        }

        /// <summary>
        /// Получить массив байт по данным устройства (только назначения конфигурации)
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes(byte[] data, bool mixedDevice, bool isClearArray = true)
        {
            // When isClearArray is false, bit 1 of data[0] and any bytes after index 2 keep the
            // caller's values. When it is true, they are zeroed.
            if (isClearArray == true)
            {
                ArrayOperation.FillByteArrayValue(data); //очистка массива
            }
            // Bit 0 is derived from DelayOut: it is set only when the delay is non-zero. The
            // DelayOutAllow property is not used here.
            data[0] = BitOperation.SetValueToByte(data[0], DelayOut == 0 ? 0 : 1, 0); // Задержка выхода
            // Bit 2 is likewise set when DelayFaultZone is non-zero. The FaultZone property does
            // not affect the record.
            data[0] = BitOperation.SetValueToByte(data[0], DelayFaultZone == 0 ? 0 : 1, 2); // Задержка сообщения о неисправности
            data[0] = BitOperation.SetValueToByte(data[0], Convert.ToInt32(AlarmButton), 3); // Тревожная кнопка для зоны
            data[0] = BitOperation.SetValueToByte(data[0], Convert.ToInt32(AutoTake), 4); // Автовзятие
            data[0] = BitOperation.SetValueToByte(data[0], Convert.ToInt32(LedDisconnect), 5); // Отключить светодиоды контролльных ламп
            // Bit 6 takes the mixedDevice parameter, not the MixedDevice property. Example:
            // DelayOut 30, AlarmButton true and everything else off give data[0] = 0x09 (bits 0
            // and 3) and data[1] = 30.
            data[0] = BitOperation.SetValueToByte(data[0], Convert.ToInt32(mixedDevice), 6); // Смешанняа зона
            data[0] = BitOperation.SetValueToByte(data[0], Convert.ToInt32(TihAlarm), 7); // Тихая тревога

            // Both delays are cast to byte, so only values 0 to 255 survive a round trip. For
            // example, 300 is stored as 44.
            data[1] = (byte)DelayOut; // Задержка выхода
            data[2] = (byte)DelayFaultZone; // Задержка сообщения о неисправности
            return data;
        }

        /// <summary>
        /// Получить массив байт по данным устройства (имя)
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytesName(byte[] data)
        {
            // Copies the ASCII name from offset 0 without clearing the rest of data. A name longer
            // than the buffer makes Array.Copy throw ArgumentException.
            byte[] nameArray = ArrayOperation.ToAsciiArray(Description);
            Array.Copy(nameArray, 0, data, 0, nameArray.Length); // Имя
            return data;
        }

        /// <summary>
        /// Заполнить объект по массиву данных (только назначения конфигурации)
        /// </summary>
        /// <param name="data"></param>
        public void FillObject(byte[] data)
        {
            // первый байт
            AlarmButton = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 3, 1)); // Тревожная кнопка для зоны
            // Bits 3 to 7 are read back into properties. Bits 0 and 2 are not read, because
            // DelayOut and DelayFaultZone are loaded from bytes 1 and 2.
            AutoTake = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 4, 1)); // Автовзятие
            LedDisconnect = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 5, 1)); // Отключить светодиоды контролльных ламп
            // MixedDevice is loaded from bit 6, while GetBytes writes that bit from its parameter.
            MixedDevice = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 6, 1)); // Смешанная зона
            TihAlarm = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 7, 1)); // Тихая тревога


            // The delays come back as 0 to 255. The layout matches GetBytes: the flags byte, then
            // the exit delay, then the fault delay.
            DelayOut = data[1]; // Задержка выхода
            DelayFaultZone = data[2]; // Задержка сообщения о неисправности
        }

        /// <summary>
        /// Заполнить объект по массиву данных (имя)
        /// </summary>
        /// <param name="data"></param>
        public void FillObjectName(byte[] data)
        {
            // Sets the name from the record. Unlike Device and Key, the name is kept even for an
            // unused zone.
            Description = ArrayOperation.AsciiArrayToString(data); // получение стандарта ASCII из байтового массива
        }


    }
}
