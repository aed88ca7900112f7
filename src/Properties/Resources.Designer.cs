/*
 * Access to the images of Properties/Resources.resx (blank placeholders).
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Sytatia.Properties
{
    internal class Resources
    {
        static ResourceManager resourceMan;
        static CultureInfo resourceCulture = null;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Sytatia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap CircleRed
        {
            get { return (Bitmap)ResourceManager.GetObject("CircleRed", resourceCulture); }
        }

        internal static Bitmap CircleGreen
        {
            get { return (Bitmap)ResourceManager.GetObject("CircleGreen", resourceCulture); }
        }

        internal static Bitmap ReadData
        {
            get { return (Bitmap)ResourceManager.GetObject("ReadData", resourceCulture); }
        }

        internal static Bitmap ReadData_block
        {
            get { return (Bitmap)ResourceManager.GetObject("ReadData_block", resourceCulture); }
        }

        internal static Bitmap ReadData_48
        {
            get { return (Bitmap)ResourceManager.GetObject("ReadData_48", resourceCulture); }
        }

        internal static Bitmap ReadData_48_block
        {
            get { return (Bitmap)ResourceManager.GetObject("ReadData_48_block", resourceCulture); }
        }

        internal static Bitmap WriteData
        {
            get { return (Bitmap)ResourceManager.GetObject("WriteData", resourceCulture); }
        }

        internal static Bitmap WriteData_block
        {
            get { return (Bitmap)ResourceManager.GetObject("WriteData_block", resourceCulture); }
        }

        internal static Bitmap WriteData_48
        {
            get { return (Bitmap)ResourceManager.GetObject("WriteData_48", resourceCulture); }
        }

        internal static Bitmap WriteData_48_block
        {
            get { return (Bitmap)ResourceManager.GetObject("WriteData_48_block", resourceCulture); }
        }

        internal static Bitmap Read_File
        {
            get { return (Bitmap)ResourceManager.GetObject("Read_File", resourceCulture); }
        }

        internal static Bitmap Read_File_block
        {
            get { return (Bitmap)ResourceManager.GetObject("Read_File_block", resourceCulture); }
        }

        internal static Bitmap Read_File_48
        {
            get { return (Bitmap)ResourceManager.GetObject("Read_File_48", resourceCulture); }
        }

        internal static Bitmap Read_File_48_block
        {
            get { return (Bitmap)ResourceManager.GetObject("Read_File_48_block", resourceCulture); }
        }

        internal static Bitmap Write_file
        {
            get { return (Bitmap)ResourceManager.GetObject("Write_file", resourceCulture); }
        }

        internal static Bitmap Write_file_block
        {
            get { return (Bitmap)ResourceManager.GetObject("Write_file_block", resourceCulture); }
        }

        internal static Bitmap Write_file_48
        {
            get { return (Bitmap)ResourceManager.GetObject("Write_file_48", resourceCulture); }
        }

        internal static Bitmap Write_file_48_block
        {
            get { return (Bitmap)ResourceManager.GetObject("Write_file_48_block", resourceCulture); }
        }

        internal static Bitmap SetTime
        {
            get { return (Bitmap)ResourceManager.GetObject("SetTime", resourceCulture); }
        }

        internal static Bitmap SetTime_block
        {
            get { return (Bitmap)ResourceManager.GetObject("SetTime_block", resourceCulture); }
        }

        internal static Bitmap SetTime_48
        {
            get { return (Bitmap)ResourceManager.GetObject("SetTime_48", resourceCulture); }
        }

        internal static Bitmap SetTime_48_block
        {
            get { return (Bitmap)ResourceManager.GetObject("SetTime_48_block", resourceCulture); }
        }

        internal static Bitmap Event
        {
            get { return (Bitmap)ResourceManager.GetObject("Event", resourceCulture); }
        }

        internal static Bitmap Event_block
        {
            get { return (Bitmap)ResourceManager.GetObject("Event_block", resourceCulture); }
        }

        internal static Bitmap Event_48
        {
            get { return (Bitmap)ResourceManager.GetObject("Event_48", resourceCulture); }
        }

        internal static Bitmap Event_48_block
        {
            get { return (Bitmap)ResourceManager.GetObject("Event_48_block", resourceCulture); }
        }

        internal static Bitmap State
        {
            get { return (Bitmap)ResourceManager.GetObject("State", resourceCulture); }
        }

        internal static Bitmap State_block
        {
            get { return (Bitmap)ResourceManager.GetObject("State_block", resourceCulture); }
        }

        internal static Bitmap State_48
        {
            get { return (Bitmap)ResourceManager.GetObject("State_48", resourceCulture); }
        }

        internal static Bitmap State_48_block
        {
            get { return (Bitmap)ResourceManager.GetObject("State_48_block", resourceCulture); }
        }

        internal static Bitmap collapse
        {
            get { return (Bitmap)ResourceManager.GetObject("collapse", resourceCulture); }
        }

        internal static Bitmap expande
        {
            get { return (Bitmap)ResourceManager.GetObject("expande", resourceCulture); }
        }
    }
}
