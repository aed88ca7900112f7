/*
 * Shows and edits the tactic of the selected zone: its name, alarm button, auto arming, lamp LEDs,
 * silent alarm, exit delay and fault message delay. DrawForm loads the zone into the controls
 * (null clears them), SaveData writes them back into the zone, and BlockedControls locks or
 * unlocks editing.
 */
using System;
using System.Windows.Forms;

namespace Sytatia.MyControls.TakticaPanel
{
    public partial class UsTakticaPanel : UserControl
    {
        /// <summary>
        /// Raised at the end of every DrawForm call, with or without a zone, so listeners can
        /// refresh after the shown zone changes.
        /// </summary>
        public delegate void ChangeZoneD(UsTakticaPanel sender);
        public event ChangeZoneD ChangeZone;

        /// <summary>
        /// Raised when the control itself or its title label is clicked; the designer wires both to
        /// UsTakticaPanel_Click.
        /// </summary>
        public delegate void ClickBlockD(UsTakticaPanel sender);
        public event ClickBlockD ClickBlock;

        /// <summary>
        /// Zone that SaveData writes into; DrawForm replaces it, so edits still in the controls
        /// must be saved before another zone is drawn.
        /// </summary>
        public Zone CurrentZone { get; set; }

        public UsTakticaPanel()
        {
            InitializeComponent();
            // Starts read-only; editing stays off until a caller passes false to BlockedControls.
            BlockedControls(true);
        }

        public void DrawForm(Zone zone)
        {
            CurrentZone = zone;
            // With no zone, every field is reset, and a later SaveData does nothing because
            // CurrentZone is null.
            if (zone == null)
            {
                labZone.Text = "Зона не выбрана";
                tbDescription.Text = "";
                chbAlarmButton.Checked = chbAutoTake.Checked = chbLedDisconnect.Checked = chbTihAlarm.Checked = false;
                nudDelayOut.Value = nudDelayFaultZone.Value = 0;
            }
            else
            {
                labZone.Text = "Зона №" + zone.Number + " (" + Zone.ZoneStaticClass.GetTypeZone(StaticData.Pribor.Devices, zone.Number).GetDescription() + ")";
                tbDescription.Text = zone.Description;
                chbAlarmButton.Checked = zone.AlarmButton;
                chbAutoTake.Checked = zone.AutoTake;
                chbLedDisconnect.Checked = zone.LedDisconnect;
                chbTihAlarm.Checked = zone.TihAlarm;
                // NumericUpDown throws on values above Maximum (255), so larger delays are
                // clamped: a DelayOut of 300 shows as 255, and SaveData would then write 255 back.
                nudDelayOut.Value = Math.Min(zone.DelayOut, (int)nudDelayOut.Maximum);
                nudDelayFaultZone.Value = Math.Min(zone.DelayFaultZone, (int)nudDelayFaultZone.Maximum);
            }
            ChangeZone?.Invoke(this);
        }

        public void SaveData()
        {
            if (CurrentZone == null)
                return;
            // Typing is limited to 58 characters by the text box's MaxLength.
            CurrentZone.Description = tbDescription.Text;
            CurrentZone.AlarmButton = chbAlarmButton.Checked;
            CurrentZone.AutoTake = chbAutoTake.Checked;
            CurrentZone.LedDisconnect = chbLedDisconnect.Checked;
            CurrentZone.TihAlarm = chbTihAlarm.Checked;
            CurrentZone.DelayOut = (int)nudDelayOut.Value;
            CurrentZone.DelayFaultZone = (int)nudDelayFaultZone.Value;
        }

        /// <summary>
        /// Запретить (true) или разрешить изменение тактики
        /// </summary>
        public void BlockedControls(bool blocked)
        {
            // Only the edit panel is disabled; the title label and clicks on the control stay
            // active.
            panelEdit.Enabled = !blocked;
        }

        public void ActivationControl()
        {
            BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        public void DeActivationControl()
        {
            BackColor = StaticData.ColorsProgramm.DeActivationContent;
        }

        private void UsTakticaPanel_Click(object sender, EventArgs e)
        {
            ClickBlock?.Invoke(this);
        }
    }
}
