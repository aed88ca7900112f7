/*
 * Shows one device's fault state as a number panel and an info label, backed by a StateDeviceFailt
 * created for that device. UpdateItem stores one read parameter into that state and redraws.
 * DrawItem asks the state for its text and flag and shows the text on red when the flag is false.
 * The detail handler shows the state's text from DisplayState(true) in a modal InfoForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sytatia.FormIntegrated;

namespace Sytatia.MyControls.State
{
    public partial class UsItemState : UserControl
    {
        public delegate void CheckItemD(bool check, UsItemState item);
        public event CheckItemD CheckItem;

        public Device CurrentDevice { get; set; }

        public StateDeviceFailt DeviceState { get; set; }

        /// <summary>
        /// Cleared in bulk by UsListState.IsReadFalseAll; nothing in this class sets it.
        /// </summary>
        public bool IsRead { get; set; }

        public bool Error { get; set; }

        public UsItemState(Device device)
        {
            InitializeComponent();
            CurrentDevice = device;
            DeviceState = new StateDeviceFailt(CurrentDevice);

            // Until DrawItem first runs, this label shows only the bare number and labInfo keeps
            // its designer text.
            labNumber.Text = device.NumberDevice.ToString();

            panelNumber.BackColor = StaticData.ColorsProgramm.ActivationContent;

            panelInfo.BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        public void UpdateItem(int numberParamm, int valueParamm, bool error)
        {
            // DrawItem assigns Error as well, so it always matches the latest draw.
            Error = error;

            if (!error)
                DeviceState.SetReadB(numberParamm, valueParamm);//обновляем ячейку массива

            DrawItem(error);
        }

        public void DrawItem(bool error)
        {
            Error = error;

            labNumber.Text = "№" + CurrentDevice.NumberDevice.ToString() + " (" + Device.StaticDevice.ConvertTypeToName(CurrentDevice.Type) + ")";

            // On error the stored state is not consulted, and the label shows Н/Д on light gray.
            if (error)
            {
                labInfo.Text = "Н/Д";
                labInfo.BackColor = Color.LightGray;
            }
            else
            {
                // The false argument gives the row text; the detail handler passes true for the
                // dialog text.
                var state = DeviceState.DisplayState(false);
                labInfo.Text = state.Name;
                if (!state.Value)
                {
                    labInfo.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    labInfo.BackColor = StaticData.ColorsProgramm.ActivationContent;
                }
            }
        }

        public void ActivationItem()
        {
            panelNumber.BackColor = StaticData.ColorsProgramm.ActivationCaption;
            panelInfo.BackColor = StaticData.ColorsProgramm.ActivationCaption;
        }

        public void DeActivationItem()
        {
            panelNumber.BackColor = StaticData.ColorsProgramm.ActivationContent;
            panelInfo.BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        private void btDop_Click(object sender, EventArgs e)
        {
            var res = DeviceState.DisplayState(true);

            // ShowDialog blocks until the dialog is closed, so the row cannot be clicked again
            // meanwhile.
            FormIntegrated.InfoForm infoForm = new InfoForm();
            infoForm.DrawForm(res.Name);
            infoForm.ShowDialog();
            infoForm.Dispose();
        }
    }
}
