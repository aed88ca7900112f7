/*
 * Models one device slot of the panel, with its number, zone, type code, subtype, serial and name,
 * plus editing flags. It is saved to and loaded from two byte records: a configuration record
 * through GetBytes and FillObject, and a name record through GetBytesName and FillObjectName.
 * FillObject must run before FillObjectName, because the name is blanked when the loaded type is
 * None. A slot counts as empty when its Type is None, while the separate isDelete flag keeps a
 * slot out of the free-slot search. The nested StaticDevice class maps type codes to display
 * names, interface kinds and zone types, finds a free slot, and looks devices up by serial or by
 * number.
 */
using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Sytatia;
using Sytatia.Properties;

namespace Sytatia
{
    /// <summary>
    /// A slot is treated as empty by Type alone, through IsDelete(). The isDelete property is a
    /// different flag: it is set by SetDefault and by DeleteDevice(true), it makes FindEmptyDevice
    /// skip the slot, and GetDeviceByAddress can use it to filter.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Удалено ли устройство из прибора
        /// </summary>
        public bool isDelete { get; set; }

        /// <summary>
        /// Является ли устройство новым
        /// </summary>
        public bool isNew { get; set; }

        /// <summary>
        /// Параметры устройства были изменены
        /// </summary>
        public bool isChange { get; set; }

        /// <summary>
        /// По номеру устройства
        /// </summary>
        public int NumberDevice { get; set; }

        /// <summary>
        /// Номер зоны
        /// </summary>
        public int NumberZone { get; set; } = 0;

        /// <summary>
        /// Под тип устройства
        /// </summary>
        public int SubType { get; set; } = 0;

        /// <summary>
        /// Тип устройства по НАУ
        /// </summary>
        EnTypeDevice type = EnTypeDevice.None;

        /// <summary>
        /// Тип устройства по НАУ
        /// </summary>
        public EnTypeDevice Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Серийный номер
        /// </summary>
        public byte[] SerNumber { get; set; } = new byte[4];

        /// <summary>
        /// Название устройства
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Тип устройства
        /// </summary>
        public enum EnTypeDevice
        {
            /// <summary>
            /// Не определено/Ошибочное значение
            /// </summary>
            None = 0x00,
            /// <summary>
            /// Извещатель магнитно-контактный охранный
            /// </summary>
            IO_MK = 0x64,
            /// <summary>
            /// Извещатель оптико-электронный инфракрасный охранный
            /// </summary>
            IO_IK = 0x65,
            /// <summary>
            /// Извещатель радиоволновый охранный
            /// </summary>
            IO_AK = 0x66,
            /// <summary>
            /// Извещатель акустический удароконтактный охранный
            /// </summary>
            IO_TK = 0x67,
            /// <summary>
            /// Прибор или извещатель охранно-пожарный
            /// </summary>
            IO_AM = 0x68,
            /// <summary>
            /// Извещатель пожарный дымовой оптико-электронный
            /// </summary>
            IP_D = 0x6E,
            /// <summary>
            /// Извещатель пожарный дымовой оптико-электронный с зоной оповещения
            /// </summary>
            IP_DZ = 0x6F,
            /// <summary>
            /// Извещатель пожарный тепловый
            /// </summary>
            IP_T = 0x70,
            /// <summary>
            /// Извещатель пожарный ручной
            /// </summary>
            IP_R = 0x71,
            /// <summary>
            /// Прибор или извещатель охранно-пожарный
            /// </summary>
            IP_AM = 0x72,
            /// <summary>
            /// Устройство дистанционного пуска
            /// </summary>
            IP_PUSK = 0x73,
            /// <summary>
            /// Оповещатель светозвуковой
            /// </summary>
            O_SZ = 0x78,
            /// <summary>
            /// Световое табло
            /// </summary>
            O_TABLO = 0x79,
            /// <summary>
            /// Свето-звуковое табло (оповещатель комбинированный)
            /// </summary>
            O_SIREN = 0x7A,
            /// <summary>
            /// Речевой оповещатель
            /// </summary>
            O_R = 0x7B,
            /// <summary>
            /// Устройство управления ТМ-ключами
            /// </summary>
            UV_TM = 0x82,
            /// <summary>
            /// Устройство управления CODE-ключами
            /// </summary>
            UV_CODE = 0x83,
            /// <summary>
            /// Кнопка "Сброс"
            /// </summary>
            BTN_Sbros = 0xF1,
            /// <summary>
            /// Кнопка "Пуск"
            /// </summary>
            BTN_Pusk = 0xF2,
            /// <summary>
            /// Дополинетельный контрольный пульт
            /// </summary>
            DKP = 0xF3,
            /// <summary>
            /// Блок реле
            /// </summary>
            BR = 0xF4,
            /// <summary>
            /// Устройство регистрации событий
            /// </summary>
            URS = 0xF5,
            /// <summary>
            /// Коммуникатор
            /// </summary>
            MK = 0xF6,
            /// <summary>
            /// Прибор
            /// </summary>
            PRIBOR = 0xFC,
            /// <summary>
            /// Ключ ТМ
            /// </summary>
            KeyTM = 0xFD,
            /// <summary>
            /// Устройство дистанционного управления
            /// </summary>
            UDU = 0xFE,
        }

        /// <summary>
        /// Свойства класса для конвертации типов устройств
        /// </summary>
        public static class StaticDevice
        {
            /// <summary>
            /// Конвертировать и получить имя типа устройства по коду
            /// </summary>
            /// <param name="type">Код типа устройства</param>
            public static NV<PriborObj.EnTypePartInterfice> ConvertTypeToNameAndType(EnTypeDevice type)
            {
                // Every known type maps to Device except KeyTM, which maps to Key. Any other code,
                // including None and codes that are not in the enum, gives an empty name with kind
                // None, so callers get an object back and never null.
                switch (type)
                {
                    case Device.EnTypeDevice.IO_MK:
                        return new NV<PriborObj.EnTypePartInterfice>("СМК", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IO_IK:
                        return new NV<PriborObj.EnTypePartInterfice>("ИК", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IO_AK:
                        return new NV<PriborObj.EnTypePartInterfice>("АК", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IO_TK:
                        return new NV<PriborObj.EnTypePartInterfice>("ТК", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IO_AM:
                        return new NV<PriborObj.EnTypePartInterfice>("ПИ (охранный)", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IP_D:
                        return new NV<PriborObj.EnTypePartInterfice>("ДИП", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IP_DZ:
                        return new NV<PriborObj.EnTypePartInterfice>("ДИП с ЗО", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IP_T:
                        return new NV<PriborObj.EnTypePartInterfice>("ИПТ", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IP_R:
                        return new NV<PriborObj.EnTypePartInterfice>("ИПР", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IP_AM:
                        return new NV<PriborObj.EnTypePartInterfice>("ПИ (пожарный)", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.IP_PUSK:
                        return new NV<PriborObj.EnTypePartInterfice>("УДП", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.O_SZ:
                        return new NV<PriborObj.EnTypePartInterfice>("СЗ оповещатель", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.O_TABLO:
                        return new NV<PriborObj.EnTypePartInterfice>("Световое табло", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.O_SIREN:
                        return new NV<PriborObj.EnTypePartInterfice>("Свето-звуковое табло", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.O_R:
                        return new NV<PriborObj.EnTypePartInterfice>("Речевой оповещатель", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.UV_TM:
                        return new NV<PriborObj.EnTypePartInterfice>("Считыватель ключей", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.UV_CODE:
                        return new NV<PriborObj.EnTypePartInterfice>("Кодонаборная панель", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.BTN_Sbros:
                        return new NV<PriborObj.EnTypePartInterfice>("Кнопка «Сброс»", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.BTN_Pusk:
                        return new NV<PriborObj.EnTypePartInterfice>("Кнопка «Пуск»", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.DKP:
                        return new NV<PriborObj.EnTypePartInterfice>("Дополнительная контрольная панель", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.BR:
                        return new NV<PriborObj.EnTypePartInterfice>("Блок реле", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.URS:
                        return new NV<PriborObj.EnTypePartInterfice>("Устройства регистрации событий", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.MK:
                        return new NV<PriborObj.EnTypePartInterfice>("Коммуникатор", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.PRIBOR:
                        return new NV<PriborObj.EnTypePartInterfice>("Прибор", PriborObj.EnTypePartInterfice.Device);
                    case Device.EnTypeDevice.KeyTM:
                        return new NV<PriborObj.EnTypePartInterfice>("Ключ ТМ", PriborObj.EnTypePartInterfice.Key);
                    case Device.EnTypeDevice.UDU:
                        return new NV<PriborObj.EnTypePartInterfice>("Устройство дистанционного управления", PriborObj.EnTypePartInterfice.Device);
                    default:
                        return new NV<PriborObj.EnTypePartInterfice>("", PriborObj.EnTypePartInterfice.None);
                }
            }

            /// <summary>
            /// Конвертировать и получить имя типа устройства по коду
            /// </summary>
            /// <param name="type">Код типа устройства</param>
            public static string ConvertTypeToName(EnTypeDevice type)
            {
                // Returns an empty string for None and for unknown codes, because it reuses the
                // default branch of ConvertTypeToNameAndType.
                return ConvertTypeToNameAndType(type).Name;
            }

            /// <summary>
            /// Конвертировать и получить имя типа устройства по коду
            /// </summary>
            /// <param name="type">Код типа устройства</param>
            public static PriborObj.EnTypePartInterfice ConvertTypeToType(EnTypeDevice type)
            {
                // Returns None for unrecognised codes. ConvertSourceCodeValue relies on this to
                // decide which lookup to use.
                return ConvertTypeToNameAndType(type).Value;
            }

            /// <summary>
            /// Конвертировать код источника сравненя в наименование
            /// </summary>
            /// <param name="typeDevice">тип устройства</param>
            /// <param name="sourceCodeValue">код источника сравнения</param>
            /// <returns></returns>
            public static string ConvertSourceCodeValue(EnTypeDevice typeDevice, int sourceCodeValue)
            {
                // A zero source number means there is no condition, so the result is empty rather
                // than " №0".
                if (sourceCodeValue == 0) return ""; // сразу выйдет если нету в скрипте условия

                string textOut = "";

                // The interface kind of typeDevice decides whether sourceCodeValue is read as a
                // device number or a key number. The same number can therefore name different
                // objects depending on the type passed in.
                switch (ConvertTypeToNameAndType(typeDevice).Value)
                {
                    case PriborObj.EnTypePartInterfice.None: // ошибка при получении тип интерфейса
                        textOut = "";
                        break;

                    case PriborObj.EnTypePartInterfice.Device:
                        textOut = StaticData.Pribor.GetNameDeviceByNumber(sourceCodeValue);
                        break;

                    case PriborObj.EnTypePartInterfice.Key:
                        textOut = StaticData.Pribor.GetNameKeyByNumber(sourceCodeValue);
                        break;

                    case PriborObj.EnTypePartInterfice.Zone:
                        textOut = StaticData.Pribor.GetNameZoneByNumber(sourceCodeValue);
                        break;
                    case PriborObj.EnTypePartInterfice.Rele:
                        textOut = "";
                        break;
                    default:
                        break;
                }
                // Trims the name so that a name made only of spaces counts as empty and the quoted
                // part is left out.
                textOut = textOut.Trim();
                // Example: source 5 with a found name "Холл" gives " №5 'Холл'", and with no name
                // it gives " №5". The result starts with a space so that callers can append it to
                // other text.
                return " №" + sourceCodeValue + (textOut.Length == 0 ? "" : " '" + textOut + "'");
            }

            /// <summary>
            /// Найти свободное устройство
            /// </summary>
            /// <param name="list"></param>
            /// <returns></returns>
            public static Device FindEmptyDevice(List<Device> list)
            {
                // перебираем номера по порядку
                for (int i = 1; i <= list.Count; i++)
                {
                    // ищем пустое устройство, которое не было удалено из прибора
                    Device findDevice = list.FirstOrDefault(x => x.NumberDevice == i && x.IsDelete() == true && x.isDelete == false);
                    // The search tries numbers 1 to list.Count in order and returns the
                    // lowest-numbered slot whose Type is None and whose isDelete flag is false.
                    // For example, with slots 1 to 4 where slot 2 has isDelete true and slots 2
                    // and 3 are typed None, it returns slot 3. Numbers above list.Count are never
                    // tried.
                    if (findDevice != null)
                    {
                        return findDevice;
                    }
                }
                // Reached for an empty list, or when every typed-None slot is marked isDelete.
                return null;
            }

            /// <summary>
            /// Получить устройство по серийному номеру
            /// </summary>
            /// <param name="listDevice"></param>
            /// <param name="serialNumber"></param>
            /// <returns></returns>
            public static Device GetDeviceBySerialNumber(List<Device> listDevice, byte[] serialNumber)
            {
                foreach (Device device in listDevice)
                {
                    // Returns the first device whose serial matches, in list order. Empty slots
                    // have all-zero serials, because SetDefault and DeleteDevice clear them, so a
                    // zero serial can match an empty slot.
                    if (ArrayOperation.CompareTwoArray(device.SerNumber, serialNumber) == true)
                    {
                        return device;
                    }
                }
                // No device in the list has this serial.
                return null;
            }

            /// <summary>
            /// Получить устройство по адресу
            /// </summary>
            /// <param name="listDevice"></param>
            /// <param name="address">номер устройства</param>
            /// <param name="isOldDelete">если true, то удаленные из прибора устройства не учитываются</param>
            /// <returns></returns>
            public static Device GetDeviceByAddress(List<Device> listDevice, int address, bool isOldDelete = false)
            {
                // When isOldDelete is true, slots marked isDelete are skipped. A number held only
                // by such a slot then gives null.
                if (isOldDelete == true)
                {
                    return listDevice.FirstOrDefault(x => x.NumberDevice == address && x.isDelete == false);
                }
                // Returns the first slot with this number whatever its state, including empty and
                // deleted slots.
                return listDevice.FirstOrDefault(x => x.NumberDevice == address);
            }

            /// <summary>
            /// Получить тип зоны по типу устройства
            /// </summary>
            /// <param name="typeDevice"></param>
            /// <returns></returns>
            public static Zone.EnTypeZone GetTypeZoneByDevice(EnTypeDevice typeDevice)
            {
                // Same mapping as the instance method GetTypeZoneDevice, but for a bare type code.
                // Readers map to Other, and the panel, keys, buttons and other units map to None.
                switch (typeDevice)
                {
                    case EnTypeDevice.IO_MK: // Охранные
                    case EnTypeDevice.IO_IK:
                    case EnTypeDevice.IO_AK:
                    case EnTypeDevice.IO_TK:
                    case EnTypeDevice.IO_AM:
                        return Zone.EnTypeZone.Secure;
                    case EnTypeDevice.IP_D: // Пожарные
                    case EnTypeDevice.IP_DZ:
                    case EnTypeDevice.IP_T:
                    case EnTypeDevice.IP_R:
                    case EnTypeDevice.IP_AM:
                    case EnTypeDevice.IP_PUSK:
                        return Zone.EnTypeZone.Fire;
                    case EnTypeDevice.O_SZ: // Оповещатели
                    case EnTypeDevice.O_TABLO:
                    case EnTypeDevice.O_SIREN:
                    case EnTypeDevice.O_R:
                        return Zone.EnTypeZone.Notification;
                    case EnTypeDevice.UV_TM: // Считыватели
                    case EnTypeDevice.UV_CODE:
                        return Zone.EnTypeZone.Other;
                    default:
                        return Zone.EnTypeZone.None;
                }
            }
        }

        /// <summary>
        /// Создать устройство по индексу
        /// </summary>
        /// <param name="index"></param>
        public Device(int index)
        {
            // Slot numbers are 1-based: index 0 becomes device 1. This keeps them in line with the
            // 1..Count range that FindEmptyDevice searches.
            NumberDevice = index + 1;
        }

        /// <summary>
        /// Заполнить фейковыми данными
        /// </summary>
        public void FillFakeData(int index)
        {
            NumberDevice = index + 1;
            // Random zone 0 to 9.
            NumberZone = StaticData.r.Next(0, 10);
            // Random.Next(100, 104) returns 100 to 103, which are the codes IO_MK, IO_IK, IO_AK
            // and IO_TK.
            Type = (EnTypeDevice)StaticData.r.Next(100, 104);
        }

        /// <summary>
        /// Задать дефолтное значение объекта
        /// </summary>
        public void SetDefault()
        {
            // Цикличные
            isDelete = true;
            // isDelete is left true after the reset, so FindEmptyDevice will not offer this slot
            // until the flag is cleared elsewhere.
            isNew = false;
            isChange = false;
            // The serial is cleared in place, so the 4-byte array instance is kept.
            ArrayOperation.FillByteArrayValue(SerNumber, 0);
            NumberZone = 0;
            SubType = 0;
            Type = EnTypeDevice.None;
            Description = "";
        }

        /// <summary>
        /// Удалено ли устройство
        /// </summary>
        public bool IsDelete()
        {
            // Only the type code decides emptiness. The serial, zone and name are not checked.
            if (Type == EnTypeDevice.None) // если тип 0, значит удалено
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Удалить устройство
        /// </summary>
        /// <param name="isDeleteOldDevice">если true, то это устройство будет не отображаться совсем на пульте</param>
        public void DeleteDevice(bool isDeleteOldDevice = false)
        {
            // Clears the same fields as SetDefault, but leaves isDelete unchanged unless
            // isDeleteOldDevice is true.
            Type = EnTypeDevice.None;
            ArrayOperation.FillByteArrayValue(SerNumber, 0); // Серийный 0
            Description = ""; // Название 0
            NumberZone = 0;  // Номер зоны 0
            SubType = 0x00; // Под тип устройства

            isChange = false;
            isNew = false;

            // With the default false argument, as FillObject uses it, a slot that was marked
            // isDelete keeps that mark.
            if (isDeleteOldDevice == true) // если это устройство зарегистрированно, то удаляем
            {
                isDelete = true;
            }
        }

        /// <summary>
        /// Получить номер зоны, к к оторой привязан прибор
        /// </summary>
        /// <returns></returns>
        public int GetNumberZone()
        {
            // Returns the raw zone number. It is 0 after SetDefault or DeleteDevice.
            return NumberZone;
        }

        #region получить байты данных


        /// <summary>
        /// Получить массив байт по данным устройства (серийный номер ед чтение и запись)
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes(byte[] data, bool isClearArray = true)
        {
            // With isClearArray false, the bytes after index 6 keep what the caller had put there,
            // so several records can share one buffer.
            if (isClearArray == true)
            {
                ArrayOperation.FillByteArrayValue(data); //очистка массива
            }
            // Record layout: bytes 0 to 3 hold the serial, byte 4 the zone, byte 5 the type code
            // and byte 6 the subtype. data must hold at least 7 bytes, otherwise the copy or the
            // indexing throws.
            Array.Copy(SerNumber, 0, data, 0, SerNumber.Length); // Серийный
            // The int is cast to byte, so only its low 8 bits are stored. For example, zone 260 is
            // written as 4.
            data[4] = (byte)NumberZone; // Номер зоны
            data[5] = (byte)Type; // Тип устройства
            data[6] = (byte)SubType; // Под тип устройства

            return data;
        }

        /// <summary>
        /// Получить массив байт по данным устройства (имя)
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytesName(byte[] data)
        {
            // The name's ASCII bytes are copied from offset 0, and the rest of data is not
            // cleared. If the encoded name is longer than data, Array.Copy throws
            // ArgumentException.
            byte[] nameArray = ArrayOperation.ToAsciiArray(Description);
            Array.Copy(nameArray, 0, data, 0, nameArray.Length); // Имя
            return data;
        }

        #endregion


        /// <summary>
        /// Заполнить объект по массиву данных (серийный номер, ед чтение и запись)
        /// </summary>
        /// <param name="data"></param>
        public void FillObject(byte[] data)
        {
            // Calls DeleteDevice() with its default argument first, which clears isNew and
            // isChange but keeps isDelete. The record then overwrites the serial, zone, type and
            // subtype.
            DeleteDevice();
            // Reads the same layout that GetBytes writes: serial in 0 to 3, zone in 4, type in 5,
            // subtype in 6.
            Array.Copy(data, 0, SerNumber, 0, SerNumber.Length);
            NumberZone = data[4]; // Номер зоны
            // The byte is cast straight to the enum. A code that is not a known type still loads,
            // and it shows as an empty name through StaticDevice.
            Type = (EnTypeDevice)data[5]; // тип устройства
            SubType = data[6]; // Под тип устройства
        }

        /// <summary>
        /// Заполнить объект по массиву данных (имя)
        /// </summary>
        /// <param name="data"></param>
        public void FillObjectName(byte[] data)
        {
            Description = ArrayOperation.AsciiArrayToString(data); // получение стандарта ASCII из байтового массива
            // An empty slot never keeps a name, even if the record held text. This test uses the
            // Type loaded by FillObject, so that call must come first.
            if (IsDelete())
            {
                Description = "";
            }
        }

        /// <summary>
        /// Получить тип зоны выбранного устройства, если зонны NumberZone нет то None
        /// </summary>
        /// <returns></returns>
        public Zone.EnTypeZone GetTypeZoneDevice()
        {
            // Same grouping as StaticDevice.GetTypeZoneByDevice, applied to this device's own
            // Type. The zone number is not checked here.
            switch (Type)
            {
                case EnTypeDevice.None:
                    return Zone.EnTypeZone.None;
                case EnTypeDevice.IO_MK: // Охранные
                case EnTypeDevice.IO_IK:
                case EnTypeDevice.IO_AK:
                case EnTypeDevice.IO_TK:
                case EnTypeDevice.IO_AM:
                    return Zone.EnTypeZone.Secure;
                case EnTypeDevice.IP_D: // Пожарные
                case EnTypeDevice.IP_DZ:
                case EnTypeDevice.IP_T:
                case EnTypeDevice.IP_R:
                case EnTypeDevice.IP_AM:
                case EnTypeDevice.IP_PUSK:
                    return Zone.EnTypeZone.Fire;
                case EnTypeDevice.O_SZ: // Оповещатели
                case EnTypeDevice.O_TABLO:
                case EnTypeDevice.O_SIREN:
                case EnTypeDevice.O_R:
                    return Zone.EnTypeZone.Notification;
                case EnTypeDevice.UV_TM: // Считыватели
                case EnTypeDevice.UV_CODE:
                    return Zone.EnTypeZone.Other;
                default:
                    return Zone.EnTypeZone.None;
            }
        }
    }
}
