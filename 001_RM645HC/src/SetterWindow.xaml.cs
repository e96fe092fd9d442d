/*
 * Dialog for editing the serial settings of a Ucl_SerialComm instance. The constructor fills each
 * combo box with the values of an enum and copies the control's current settings into temporary
 * fields. It also builds a text report of the serial ports WMI can see, then shows the copied
 * values and the report. Restore brings back the copied values and Initial selects the control's
 * initial_* values. OK writes back only the settings whose selection differs from the copy, and
 * Cancel closes without writing anything.
 */
using System;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using System.Management;
using System.Runtime.CompilerServices;

namespace RM645HC
{
    /// <summary>
    /// SetterWindow.xaml 的互動邏輯
    /// </summary>
    public partial class SetterWindow : Window
    {
        /// <summary>
        /// Copied from the control when the window opens and written back to it on every OK,
        /// whether or not it changed.
        /// </summary>
        bool blDisableMessage;
        /// <summary>
        /// Because DataContext is this window, bindings in the window's markup can reach this
        /// property by name.
        /// </summary>
        public bool blOpDisableMsg
        {
            get { return blDisableMessage; }
            set { blDisableMessage = value; }
        }

        /// <summary>
        /// Snapshot of the control's settings when the window opens. reset_NowParameter reloads the
        /// combo boxes from it, and OK compares the selections against it.
        /// </summary>
        private int i_TempBaudRate;
        private Handshake handshake_TempData;
        private Parity parity_TempData;
        private int i_TempDataBit;
        private StopBits stopBits_TempData;

        // 用於下拉選單用的項目
        private class cbItems<Type>
        {
            public string name { get; set; }
        }
        Ucl_SerialComm wpfUcl_SerialComm;
        string strRs232cInfo;
        public SetterWindow(Ucl_SerialComm ucl_Temp)
        {
            InitializeComponent();

            this.DataContext = this;

            // apply minimum and maximum window size limits
            this.MinHeight = this.Height;
            this.MinWidth = this.Width;
            this.MaxHeight = this.Height * 2;
            this.MaxWidth = this.Width * 2;

            // Any exception in this block, from the WMI queries or earlier, is swallowed and the
            // report becomes a fixed failure message. Fields assigned before the failure keep
            // their values.
            try
            {
                // The items are boxed enum values, not ints, so SelectedItem must later be set
                // with a value of the same enum type to match an item.
                comboBox_232cSpeed.ItemsSource = Enum.GetValues(typeof(Ucl_SerialComm.BAUDRATE));        // 透過 Enum 作為 ItemsSource
                comboBox_232cDataBit.ItemsSource = Enum.GetValues(typeof(Ucl_SerialComm.DATABIT));        // 透過 Enum 作為 ItemsSource
                comboBox_232cStopBit.ItemsSource = Enum.GetValues(typeof(StopBits));        // 透過 Enum 作為 ItemsSource
                comboBox_232cParity.ItemsSource = Enum.GetValues(typeof(Parity));        // 透過 Enum 作為 ItemsSource
                comboBox_232cHandshake.ItemsSource = Enum.GetValues(typeof(Handshake));        // 透過 Enum 作為 ItemsSource

                wpfUcl_SerialComm = ucl_Temp;
                // Baud rate and data bits are kept as int and cast back to their enum types when
                // selected.
                i_TempBaudRate = (int)wpfUcl_SerialComm.property_BaudRate;
                i_TempDataBit = (int)wpfUcl_SerialComm.property_DataBit;
                stopBits_TempData = wpfUcl_SerialComm.property_StopBits;
                parity_TempData = wpfUcl_SerialComm.property_Parity;
                handshake_TempData = wpfUcl_SerialComm.property_Handshake;
                blDisableMessage = wpfUcl_SerialComm.property_DisableMessage;

                StringBuilder sb = new StringBuilder();
                // The default WMI namespace is used here, and each instance found adds a DeviceID
                // and Caption block to the report.
                ManagementClass mc = new ManagementClass("Win32_SerialPort");                           // 開啟物件集合

                sb.Append("--[ Legacy Serial Port ]--------------------------\n");
                foreach (ManagementObject mo in mc.GetInstances())           // 取得集合內的實體
                {
                    sb.Append("DeviceID : " + (string)mo.GetPropertyValue("DeviceID") + "\n");
                    sb.Append("Caption  : " + (string)mo.GetPropertyValue("Caption") + "\n");
                    sb.Append("--------------------------------------------------\n");
                }

                // This second query targets the root\WMI namespace; ?.ToString turns a missing
                // property into an empty string in the report.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\WMI",
                    "SELECT * FROM MSSerial_PortName");

                sb.Append("\n--[ Other Serial Port ]---------------------------\n");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    sb.Append("MSSerial_PortName instance\n");
                    sb.Append("InstanceName : " + queryObj["InstanceName"]?.ToString() + "\n");
                    sb.Append("PortName     : " + queryObj["PortName"]?.ToString() + "\n");
                    sb.Append("+++++++++++++++++++++++++++++++++++\n");
                }
                strRs232cInfo = sb.ToString();
            }
            catch
            {
                strRs232cInfo = "取得失敗";
            }
            // 初始參數連動
            reset_NowParameter();
        }

        private void reset_NowParameter()
        {
            // The casts back to the enum types are required, since a boxed int never equals a
            // boxed enum item and the selection would not match.
            comboBox_232cSpeed.SelectedItem = (Ucl_SerialComm.BAUDRATE)i_TempBaudRate;
            comboBox_232cDataBit.SelectedItem = (Ucl_SerialComm.DATABIT)i_TempDataBit;
            comboBox_232cStopBit.SelectedItem = stopBits_TempData;
            comboBox_232cParity.SelectedItem = parity_TempData;
            comboBox_232cHandshake.SelectedItem = handshake_TempData;

            // Also reshows the port report, which was gathered once in the constructor and is not
            // re-queried.
            textBox_232cInfo.Text = strRs232cInfo;
        }
        private void button_232C_Restore_Click(object sender, RoutedEventArgs e)
        {
            reset_NowParameter();
        }

        private void reset_InitialParameter()
        {
            // Changes only the combo box selections; the disable-message flag, the snapshot and
            // the report stay as they are.
            comboBox_232cSpeed.SelectedItem = wpfUcl_SerialComm.initial_BaudRate;
            comboBox_232cDataBit.SelectedItem = wpfUcl_SerialComm.initial_DataBit;
            comboBox_232cStopBit.SelectedItem = wpfUcl_SerialComm.initial_StopBits;
            comboBox_232cParity.SelectedItem = wpfUcl_SerialComm.initial_Parity;
            comboBox_232cHandshake.SelectedItem = wpfUcl_SerialComm.initial_Handshake;
        }
        private void button_232C_Initial_Click(object sender, RoutedEventArgs e)
        {
            reset_InitialParameter();
        }

        private void button_232C_OK_Click(object sender, RoutedEventArgs e)
        {
            // Each setting is written only when its selection differs from the snapshot, so
            // setters for unchanged values are never called. If the snapshot and the selected item
            // hold the same baud rate, property_BaudRate is left untouched.
            if (i_TempBaudRate != (int)comboBox_232cSpeed.SelectedItem)
            {
                wpfUcl_SerialComm.property_BaudRate = (Ucl_SerialComm.BAUDRATE)comboBox_232cSpeed.SelectedItem;
            }
            if (i_TempDataBit != (int)comboBox_232cDataBit.SelectedItem)
            {
                wpfUcl_SerialComm.property_DataBit = (Ucl_SerialComm.DATABIT)comboBox_232cDataBit.SelectedItem;
            }
            if (stopBits_TempData != (StopBits)comboBox_232cStopBit.SelectedItem)
            {
                wpfUcl_SerialComm.property_StopBits = (StopBits)comboBox_232cStopBit.SelectedItem;
            }
            if (parity_TempData != (Parity)comboBox_232cParity.SelectedItem)
            {
                wpfUcl_SerialComm.property_Parity = (Parity)comboBox_232cParity.SelectedItem;
            }
            if (handshake_TempData != (Handshake)comboBox_232cHandshake.SelectedItem)
            {
                wpfUcl_SerialComm.property_Handshake = (Handshake)comboBox_232cHandshake.SelectedItem;
            }
            wpfUcl_SerialComm.property_DisableMessage = blDisableMessage;
            this.Close();
        }

        private void button_232C_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written to the control, so every change made in the combo boxes is
            // discarded.
            this.Close();
        }

    }
}
