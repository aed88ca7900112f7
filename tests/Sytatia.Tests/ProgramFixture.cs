using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LibraryVMV.Classes;
using Panel = PanelStandIn.Panel;
using Xunit;

namespace Sytatia.Tests
{
    /// <summary>
    /// The program as a user starts it: Form1 on its own UI thread, with the panel stand-in.
    /// Until the stand-in's data file exists there is no panel to find.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public Form1 Form;
        public Panel Panel;
        public string IndicatorWithoutPanel;
        public bool MenuAndBlocksShown;
        // число перезапусков прибора на момент последнего подключения программы к нему
        int restartsAtConnection = -1;
        DateTime lastSend, lastAnswer;
        readonly Thread ui;

        public ProgramFixture()
        {
            string dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Environment.SetEnvironmentVariable("PANEL_STANDIN", dataFile);
            StaticData.usbObject.Connection += () => restartsAtConnection = Panel?.RestartCount ?? -1;
            StaticData.usbObject.DataSend += x => lastSend = DateTime.Now;
            ui = new Thread(() =>
            {
                Form = new Form1();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            WaitFor(() => Form != null && Form.IsHandleCreated && StaticData.LoadSucces, 60000);
            // подписка после программы: отметка ставится, когда программа уже разобрала ответ
            StaticData.usbObject.DataRecieved += x => lastAnswer = DateTime.Now;
            Thread.Sleep(1000);
            OnUi(() =>
            {
                IndicatorWithoutPanel = Control<Label>("labIndicatorConnect").Text;
                MenuAndBlocksShown = Control<Control>("usMenu1").Visible && Control<Control>("UsPanelZone1").Visible &&
                    new[] { "contentBlockDevice", "contentBlockKey", "contentBlockRele", "contentBlockTaktic" }.All(x => Control<Control>(x).Visible);
            });
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.txt"), dataFile);
            Panel = Panel.Open(dataFile);
            WaitConfigurationRead();
        }

        /// <summary>
        /// Ждать, пока прочитанная конфигурация не будет построена и очередь не опустеет
        /// </summary>
        public void WaitConfigurationRead()
        {
            WaitFor(() => StaticData.isReadConfig && StaticData.usbObject.IsConnect && OnUi(() => !Control<ProgressBar>("progressBar1").Visible && !Control<System.Windows.Forms.Panel>("panelSplash").Visible), 120000);
        }

        /// <summary>
        /// Дождаться прочитанной конфигурации и убрать из нее все адресные устройства
        /// </summary>
        public void ReadWithoutDevices()
        {
            WaitConfigurationRead();
            OnUi(() =>
            {
                foreach (Device device in StaticData.Pribor.Devices)
                {
                    device.DeleteDevice(false);
                    device.isDelete = false;
                }
            });
        }

        /// <summary>
        /// Дождаться паузы в обмене с прибором, как ее видит пользователь: очередь пуста, на последний
        /// запрос пришел ответ 0,3-1 с назад, а следующий опрос прибора будет только через 2 с
        /// </summary>
        public void WaitLinkQuiet()
        {
            WaitFor(() =>
            {
                double quiet = (DateTime.Now - lastAnswer).TotalMilliseconds;
                return StaticData.usbObject.CountPacketToList() == 0 && lastAnswer > lastSend && quiet > 300 && quiet < 1000;
            });
        }

        public void Dispose()
        {
            Form.BeginInvoke(new Action(Form.Close));
            AnswerMessageBox("Вы действительно хотите закрыть программу?", DialogResult.OK);
            ui.Join(30000);
        }

        public T OnUi<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public void OnUi(Action action)
        {
            Form.Invoke(action);
        }

        /// <summary>
        /// Поле формы (элемент окна) по имени
        /// </summary>
        public T Control<T>(string name, object owner = null)
        {
            owner = owner ?? Form;
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Вызвать обработчик формы, как его вызывает кнопка, без ожидания (он может открыть окно)
        /// </summary>
        public void Click(string handler, object sender = null, object owner = null)
        {
            owner = owner ?? Form;
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = parameters.Length == 1 ? new[] { sender } : new[] { sender, parameters[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null };
            Form.BeginInvoke(new Action(() => method.Invoke(owner, args)));
        }

        public static void WaitFor(Func<bool> condition, int timeout = 60000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Дождаться открытого окна нужного вида (из нескольких - верхнего, открытого последним)
        /// </summary>
        public T WaitForm<T>(Func<T, bool> match = null, int timeout = 60000) where T : Form
        {
            T found = null;
            WaitFor(() => (found = OnUi(() => Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && (match == null || match(x))))) != null, timeout);
            return found;
        }

        /// <summary>
        /// Дождаться сообщения с текстом text
        /// </summary>
        public Form WaitMessageBox(string text, int timeout = 60000)
        {
            return WaitForm<Form>(x => x.GetType().Name == "MessageBoxForm" && TextOf(x).Contains(text), timeout);
        }

        /// <summary>
        /// Ответить на сообщение с текстом text; возвращает текст сообщения
        /// </summary>
        public string AnswerMessageBox(string text, DialogResult answer = DialogResult.OK, int timeout = 60000)
        {
            Form box = WaitMessageBox(text, timeout);
            string all = OnUi(() => TextOf(box));
            OnUi(() => { box.DialogResult = answer; });
            return all;
        }

        /// <summary>
        /// Ввести в окно выбора файла полный путь и нажать Сохранить/Открыть
        /// </summary>
        public void AnswerFileDialog(string path)
        {
            Form dialog = WaitForm<Form>(x => x.GetType().FullName.Contains("CommonDialog"));
            OnUi(() =>
            {
                ComboBox name = dialog.Controls.OfType<ComboBox>().First(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle != ComboBoxStyle.DropDownList);
                name.Text = path;
                dialog.Controls.OfType<Button>().First(x => x.Text == "Save" || x.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Выбрать пункт главного меню, как пользователь: открыть меню и нажать пункт
        /// </summary>
        public void ClickMenu(EnTypeItemsMenu item)
        {
            Control menu = Control<Control>("usMenu1");
            Click("btMenu_Click", null, menu);
            Button button = null;
            WaitFor(() => (button = OnUi(() => menu.Controls.Cast<Control>().SelectMany(x => x.Controls.OfType<Button>()).FirstOrDefault(x => x.Text == item.GetDescription()))) != null);
            Assert.True(OnUi(() => button.Enabled));
            Click("Item_Click", button, menu);
        }

        /// <summary>
        /// Дождаться конца записи конфигурации: прибор перезапускается, и программа подключается снова
        /// </summary>
        public void WaitRestart(int restartCount, Form dialog = null)
        {
            WaitFor(() => Panel.RestartCount > restartCount, 120000);
            WaitFor(() =>
            {
                // запись передает и время прибора (программа сообщает об установке времени), и
                // кончается сообщением об успехе или списком не ответивших устройств
                OnUi(() =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" &&
                        new[] { "Дата и время успешно установлены", "Конфигурация успешно загружена", "не ответили" }.Any(TextOf(x).Contains)).ToList())
                        box.DialogResult = DialogResult.OK;
                });
                // окно, из которого начата запись, закрывается, когда прибор снова на связи
                if (restartsAtConnection > restartCount && dialog != null)
                    OnUi(dialog.Close);
                return restartsAtConnection > restartCount && StaticData.usbObject.IsConnect && OnUi(() => Control<Button>("btRead").Enabled);
            });
        }

        static string TextOf(Control control)
        {
            return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(TextOf)) + " " +
                string.Join(" ", control.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(control)));
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
