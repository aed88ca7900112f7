/*
 * Shared state of the program: the configuration model, the one USB object, the panel's limits
 * (CountZone and the rest, switched by Form1.UpdateInfoPribor), the colours of the interface and
 * the flags that the main window and the dialogs pass to each other.
 */
global using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using Sytatia;
using UsbObjectHid;

namespace LibraryVMV.Classes
{
    public static partial class StaticData
    {
        /// <summary>
        /// Название программы: заголовок окна и всех сообщений
        /// </summary>
        public const string NameProgramm = "Конфигуратор прибора";

        public static PriborObj Pribor;

        /// <summary>
        /// Создается один раз, до запуска Form1
        /// </summary>
        public static UsbObject usbObject = new UsbObject();

        #region Размеры прибора на 50 зон (UpdateInfoPribor меняет их для прибора на 20 зон)
        public static int CountZone = 50;
        public static int CountDevice = 200;
        public static int CountKey = 255;
        public static int CountBlock = 10;
        public static int CountChannel = 28;
        public static int ZoneNotificationNumber = 50;
        #endregion

        public static class ColorsProgramm
        {
            public static Color ActivationContent = Color.FromArgb(255, 255, 255);
            public static Color ActivationCaption = Color.FromArgb(204, 228, 247);
            public static Color DeActivationContent = Color.FromArgb(240, 240, 240);
            public static Color DeActivationCaption = Color.FromArgb(225, 225, 225);
            public static Color SelectItemToList = Color.FromArgb(153, 201, 239);
        }

        public static Random r = new Random();

        /// <summary>
        /// Флаги загрузки элементов; timerSplash_Tick обнуляет список, когда все флаги выставлены
        /// </summary>
        public static List<MyBool> ListLoadBool = new List<MyBool>();

        public static void AddListLoad(MyBool flag)
        {
            ListLoadBool?.Add(flag);
        }

        public static bool LoadSucces;
        public static bool isReadConfig;
        public static bool IsDcpRead;
        public static bool ModeProgramming;
        public static int CountCMDforPercent;
    }
}
