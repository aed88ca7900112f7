/*
 * Models one access key: its number, a 6-byte identificator, an 8-byte zone mask (64 zone bits)
 * and a name. A key counts as deleted when its identificator is all zero bytes, and that test
 * drives the free-slot search, the enable byte in the record and blanking of the name on load.
 * Keys are saved to and loaded from a record laid out as enable flag, identificator, then mask,
 * plus a separate name record. FillObject must run before FillObjectName. The mask helpers turn
 * zone numbers into bit positions: bit i%8 of byte i/8 for a 0-based index i.
 */
using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Sytatia
{
    /// <summary>
    /// Объект ключа прибора
    /// </summary>
    public class Key
    {
        /// <summary>
        /// Является ли ключ новым
        /// </summary>
        public bool isNew { get; set; } = false;

        /// <summary>
        /// Параметры ключа были изменены
        /// </summary>
        public bool isChange { get; set; } = false;

        /// <summary>
        /// Описание ключа
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Номер ключа
        /// </summary>
        public int Number { get; set; } = 0;

        /// <summary>
        /// Идентификатор ключа
        /// </summary>
        public byte[] Identificator { get; set; } = new byte[6];

        /// <summary>
        /// Маска зон, к которым имеет доступ ключ
        /// </summary>
        public byte[] MaskZone { get; set; } = new byte[8];

        /// <summary>
        /// Класс свойств ключа
        /// </summary>
        public static class StaticKey
        {
            /// <summary>
            /// Получить свободный ключ
            /// </summary>
            /// <returns></returns>
            public static Key FindEmptyKey(List<Key> list)
            {
                // перебираем номера
                for (int i = 1; i <= list.Count; i++)
                {
                    // ищем удаленный ключ по порядку номеров и возвращаем первый найденный
                    Key findKey = list.FirstOrDefault(x => x.Number == i && x.IsDelete() == true);
                    // Numbers 1 to list.Count are tried in order, and the first key with an
                    // all-zero identificator is returned. Unlike the device search, there is no
                    // separate deleted flag, so every empty key is eligible.
                    if (findKey != null)
                    {
                        return findKey;
                    }
                }
                // Returned for an empty list, or when no numbered key has an empty identificator.
                return null;
            }

            /// <summary>
            /// Получить ключ по его идентификатру
            /// </summary>
            /// <returns></returns>
            public static Key GetKeyByIdentificator(List<Key> listKeys, byte[] identificator)
            {
                foreach (Key key in listKeys)
                {
                    // The first match in list order wins. Deleted keys all have zero
                    // identificators, so an all-zero argument matches the first deleted key.
                    if (ArrayOperation.CompareTwoArray(key.Identificator, identificator) == true)
                    {
                        return key;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Создать ключ
        /// </summary>
        /// <param name="index"></param>
        public Key(int index)
        {
            // Key numbers are 1-based, in the same way as device numbers.
            Number = index + 1;
        }

        /// <summary>
        /// Заполнить фейковыми данными
        /// </summary>
        public void FillFakeData(int index)
        {
            // Номер
            Identificator = new byte[0x06];
            for (int i = 0; i < 0x06; i++)
            {
                // Random.Next(0, 9) returns 0 to 8. This loop and the mask loop below both run six
                // times, so MaskZone bytes 6 and 7 stay zero.
                Identificator[i] = (byte)StaticData.r.Next(0, 9);
            }

            // Разрешено использовать
            MaskZone = new byte[8];
            for (int i = 0; i < 0x06; i++)
            {
                MaskZone[i] = (byte)StaticData.r.Next(0, 9);
            }
        }

        /// <summary>
        /// Задать дефолтное значение объекта
        /// </summary>
        public void SetDefault()
        {
            isNew = false;
            isChange = false;

            // Clearing the identificator is what makes IsDelete() report the key as deleted.
            ArrayOperation.FillByteArrayValue(Identificator, 0); // по умолчанию и удаленному все 0
            ArrayOperation.FillByteArrayValue(MaskZone, 0); // ЗОНЫ все 0
            Description = ""; // Название0
        }

        /// <summary>
        /// Получить отображение маски зоны
        /// </summary>
        /// <returns></returns>
        public string GetMaskZoneToDisplay()
        {
            string buf = "";
            // Bit i of the mask maps to zone i + 1. Example: MaskZone[0] = 0x05 sets bits 0 and 2
            // and gives "1, 3".
            for (int i = 0; i < MaskZone.Length * 8; i++)
            {
                int indByte = i / 8;
                int indbit = i - indByte * 8;
                if (BitOperation.GetValueFromByte(MaskZone[indByte], indbit, 1) != 0)
                {
                    buf = buf + (i + 1).ToString() + ", ";
                }
            }
            // TrimEnd removes the trailing space, and Remove then drops the trailing comma. An
            // empty mask returns "".
            buf = buf.TrimEnd();
            if (buf != "")
            {
                buf = buf.Remove(buf.Length - 1, 1);
            }
            return buf;
        }
        /// <summary>
        /// Получить отображение идентификатора в формате string
        /// </summary>
        /// <returns></returns>
        public string GetIdentificatorZoneToDisplay()
        {
            string buf = "";
            for (int i = 0; i < Identificator.Length; i++)
            {
                // Each byte becomes two uppercase hex digits. For example, bytes 01 02 03 0A 0B 0C
                // give "01-02-03-0A-0B-0C".
                buf = buf + string.Format("{0:X2}", Identificator[i]) + "-";
            }
            // Drops the final dash. The guard only matters for a zero-length identificator.
            if (buf.Length != 0)
            {
                buf = buf.Remove(buf.Length - 1);
            }

            return buf;
        }

        /// <summary>
        /// Происходит ли у ключа доступ постановки зоны в охрану
        /// </summary>
        /// <param name="zone"> номер зоны </param>
        /// <returns></returns>
        public bool IsZoneToKey(int zone)
        {
            // The zone number here is 1-based and turned into a 0-based bit index. Zone 10 becomes
            // bit 1 of MaskZone[1]. Zones 1 to 64 fit the 8-byte mask, and larger numbers index
            // past it and throw.
            zone--;
            int indByte = zone / 8;
            int indbit = zone - indByte * 8;
            if (BitOperation.GetValueFromByte(MaskZone[indByte], indbit, 1) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Происходит ли у ключа доступ постановки зоны в охрану
        /// </summary>
        /// <param name="maskZone"> номер зоны </param>
        /// <returns></returns>
        public bool IsZoneToKey(byte[] maskZone)
        {
            // Only the lowest set bit of the input mask decides the result. If the key has that
            // bit, the answer is true, otherwise false. The remaining bits are not checked.
            for (int i = 0; i < maskZone.Length * 8; i++) // перебираем маску зоны входную
            {
                int indByte = i / 8;
                int indbit = i - indByte * 8;
                if (BitOperation.GetValueFromByte(maskZone[indByte], indbit, 1) == 1) // если в нашей маске установлен бит 
                {
                    if (BitOperation.GetValueFromByte(MaskZone[indByte], indbit, 1) == 1) // значит проверяем бит в маске текущего ключа
                    {
                        return true; // если ключ имеет бит на введенную зону, то разрешить вход                           
                    }
                    else
                    {
                        return false; // у ключа устсановлен запрет на доступ к введенногй зоне
                    }
                }
            }
            // Returned when the input mask has no bits set.
            return false;
        }

        /// <summary>
        /// Установить разрешение доступа ключа к зоне
        /// </summary>
        /// <param name="zone"> номер зоны </param>
        /// <returns></returns>
        public void SetZoneToKey(int zone, bool value)
        {
            // Zone is 1-based, as in IsZoneToKey(int). Zone 9 sets bit 0 of MaskZone[1], and
            // zones 1 to 64 fit the mask.
            zone--;
            int indByte = zone / 8;
            int indbit = zone - indByte * 8;
            MaskZone[indByte] = BitOperation.SetValueToByte(MaskZone[indByte], value ? 1 : 0, indbit);
        }

        /// <summary>
        /// Задать пустую маску зон
        /// </summary>
        public void SetMaskEmpty()
        {
            // Clears access to all zones but leaves the identificator, so the key stays active.
            ArrayOperation.FillByteArrayValue(MaskZone, 0);
        }

        // получить бинарник данных
        /// <summary>
        /// Получить массив байт по данным ключа
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytes(byte[] data, bool isClearArray = true)
        {
            // With isClearArray false, the bytes after index 14 keep the caller's values.
            if (isClearArray == true)
            {
                ArrayOperation.FillByteArrayValue(data); //очистка массива
            }
            // Record layout: byte 0 is 1 for an active key and 0 for a deleted one, bytes 1 to 6
            // hold the identificator and bytes 7 to 14 the mask. data must hold at least 15 bytes.
            data[0] = (byte)(IsDelete() == true ? 0 : 1); // Включен ключ в работу
            Array.Copy(Identificator, 0, data, 1, Identificator.Length); // Серийный               
            Array.Copy(MaskZone, 0, data, 7, MaskZone.Length); // Зоны
            return data;
        }

        /// <summary>
        /// Получить массив байт по данным ключа (имя)
        /// </summary>
        /// <returns></returns>
        public byte[] GetBytesName(byte[] data)
        {
            // Copies the ASCII name from offset 0 without clearing the rest. A name longer than
            // data makes Array.Copy throw ArgumentException.
            byte[] nameArray = ArrayOperation.ToAsciiArray(Description);
            Array.Copy(nameArray, 0, data, 0, nameArray.Length); // Имя
            return data;
        }

        /// <summary>
        /// удален ли ключ
        /// </summary>
        /// <returns></returns>
        public bool IsDelete()
        {
            // Compares against a fresh array of the same length, so deletion is judged only by all
            // bytes being zero. The mask and name play no part.
            if (ArrayOperation.CompareTwoArray(Identificator, new byte[Identificator.Length]) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Удалить ключ
        /// </summary>
        public void DeleteKey()
        {
            // Clears the same fields as SetDefault. Number is kept, so the slot can be reused by
            // FindEmptyKey.
            isNew = false; // новый или нет
            isChange = false; // изменен или нет


            Description = "";
            ArrayOperation.FillByteArrayValue(Identificator, 0); // по умолчанию и удаленному все 0
            ArrayOperation.FillByteArrayValue(MaskZone, 0); // ЗОНЫ все 0   
        }


        /// <summary>
        /// Заполнить объект по массиву данных 
        /// </summary>
        /// <param name="data"></param>
        public void FillObject(byte[] data)
        {
            // Byte 0, the enable flag, is not read. Whether the key is active comes from the
            // loaded identificator alone, through IsDelete().
            Array.Copy(data, 1, Identificator, 0, Identificator.Length); // Серийный
            Array.Copy(data, 7, MaskZone, 0, MaskZone.Length); // Зоны
        }

        /// <summary>
        /// Заполнить объект по массиву данных (имя)
        /// </summary>
        /// <param name="data"></param>
        public void FillObjectName(byte[] data)
        {
            Description = ArrayOperation.AsciiArrayToString(data);
            // This depends on the identificator loaded by FillObject, so FillObject must be called
            // first for the same key.
            if (IsDelete() == true) // если ключ удален - это значит нет серийника, значит и описания 
            {
                Description = "";
            }
        }
    }
}
