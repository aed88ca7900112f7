/*
 * Shows one device as a row of three labels: its number and type name, then two value pairs read
 * from a StateDevicePusk built for that device. UpdateItemMSR passes raw bytes for one line into
 * that state and redraws. DrawItem prints each pair with the В. and Ом. suffixes and turns the
 * pair red when it is out of range. ActivationItem and DeActivationItem set Select and repaint
 * every background with the shared program colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sytatia.MyControls.State
{
    public partial class UsItemPusk : UserControl
    {
        public Device CurrentDevice { get; set; }

        public StateDevicePusk DeviceState { get; set; }

        public bool IsRead { get; set; }

        public bool Select { get; set; }

        public UsItemPusk(Device device)
        {
            InitializeComponent();
            // DeActivationItem reads neither CurrentDevice nor DeviceState, so it can run before
            // they are assigned.
            DeActivationItem();

            CurrentDevice = device;
            DeviceState = new StateDevicePusk(CurrentDevice);
            // Drawing with error true sets only the number label, so both value labels keep the
            // designer's Н/Д until the first successful update.
            DrawItem(true);

        }

        /// <summary>
        /// On error the stored state is left as it was. DrawItem(true) then redraws only the
        /// number, so the value labels keep what they showed last.
        /// </summary>
        public void UpdateItemMSR(byte[] dataItem, int line, bool error)
        {
            if (!error)
                DeviceState.SetMSR(dataItem, line);

            DrawItem(error);
        }

        public void DrawItem(bool error)
        {
            labNumber.Text = "№" + CurrentDevice.NumberDevice.ToString() + " (" + Device.StaticDevice.ConvertTypeToName(CurrentDevice.Type) + ")";

            if (!error)
            {
                // A pair of zeros counts as no data. ForeColor is not touched here, so the label
                // keeps the colour of its previous reading.
                if (DeviceState.V1 == 0 && DeviceState.Om1 == 0)
                {
                    labOm.Text = "Н/Д";
                }
                else
                {
                    // Red when V1 is outside 9..15 or Om1 is above 100. For example, V1 = 12 with
                    // Om1 = 150 is red, while V1 = 15 with Om1 = 100 stays black because both limits
                    // count as in range.
                    if (DeviceState.V1 < 9 || DeviceState.V1 > 15 || DeviceState.Om1 > 100)
                        labOm.ForeColor = Color.Red;
                    else
                        labOm.ForeColor = System.Drawing.Color.Black;

                    labOm.Text = DeviceState.V1.ToString() + " В.; " +
                        DeviceState.Om1.ToString() + " Ом.; ";
                }

                if (DeviceState.V2 == 0 && DeviceState.Om2 == 0)
                {
                    labOm2.Text = "Н/Д";
                }
                else
                {
                    if (DeviceState.V2 < 9 || DeviceState.V2 > 15 || DeviceState.Om2 > 100)
                        labOm2.ForeColor = Color.Red;
                    else
                        labOm2.ForeColor = System.Drawing.Color.Black;

                    labOm2.Text = DeviceState.V2.ToString() + " В.; " +
                        DeviceState.Om2.ToString() + " Ом.; ";
                }
            }
        }

        public string TextNumber => labNumber.Text;
        public string TextLine1 => labOm.Text;
        public string TextLine2 => labOm2.Text;

        public void ActivationItem()
        {
            Select = true;
            BackColor = StaticData.ColorsProgramm.ActivationCaption;
            labNumber.BackColor = StaticData.ColorsProgramm.ActivationCaption;
            labOm.BackColor = StaticData.ColorsProgramm.ActivationCaption;
            labOm2.BackColor = StaticData.ColorsProgramm.ActivationCaption;
        }

        public void DeActivationItem()
        {
            Select = false;
            BackColor = StaticData.ColorsProgramm.ActivationContent;
            labNumber.BackColor = StaticData.ColorsProgramm.ActivationContent;
            labOm.BackColor = StaticData.ColorsProgramm.ActivationContent;
            labOm2.BackColor = StaticData.ColorsProgramm.ActivationContent;
        }
    }
}
