/*
 * A WPF window that shows firmware version strings held by a serial-communication object, pairing
 * each one with an element name. It also reports its own closing back to that object. The
 * constructor chooses the element names and keeps the object. For kinds 8 and 10 it sets the title
 * and fills the display rows according to the object's version count. Both the close button and
 * the window's Closing event go through one guarded method, so the close notification is raised at
 * most once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using RM645HC;

namespace RM645HC
{
    /// <summary>
    /// GarretraVersionWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class GarretraVersionWindow : Window
    {
        /// <summary>
        /// Shared object that supplies the version count and data and receives the close
        /// notification; set once in the constructor.
        /// </summary>
        private Ucl_SerialComm ucl_SerialComm;
        /// <summary>
        /// Starts false and becomes true on the first close notification, blocking any repeat.
        /// </summary>
        private bool bl_CloseWindow;
        // 要素名称
        private List<String> str_ElementName;

        /// <summary>
        /// Only i_Kind values 8 and 10 fill the display; any other value leaves the window's
        /// labels, text boxes and title as the XAML defines them.
        /// </summary>
        public GarretraVersionWindow(Ucl_SerialComm ucl_Temp, Int32 i_Kind, List<String> str_Name)
        {
            InitializeComponent();
            str_ElementName = new List<String>();
            // バージョン取得要素名
            if (str_Name == null || str_Name.Count == 0)
            {
                // A null or empty name list falls back to these four enum names, so index 0 to 3
                // always exist in the default case.
                str_ElementName.Add(Ucl_SerialComm.DEF_VER_ELEMENT_INIT.CPU.ToString());
                str_ElementName.Add(Ucl_SerialComm.DEF_VER_ELEMENT_INIT.要素２.ToString());
                str_ElementName.Add(Ucl_SerialComm.DEF_VER_ELEMENT_INIT.要素３.ToString());
                str_ElementName.Add(Ucl_SerialComm.DEF_VER_ELEMENT_INIT.要素４.ToString());
            }
            else
            {
                // The caller's list reference is kept rather than copied. The lookups in
                // check_VersionCount need one name per row shown, for example four names when the
                // count is 4 or more.
                str_ElementName = str_Name;
            }

            this.ucl_SerialComm = ucl_Temp;
            this.bl_CloseWindow = false;
            // バージョン情報の場合
            if (i_Kind == 8 || i_Kind == 10)
            {
                // The title is set only for the version kinds, before the rows are filled.
                this.Title = "バージョン情報";
                // ｶｳﾝﾄ
                check_VersionCount(ucl_Temp);
            }
        }

        /// <summary>
        /// バージョン情報取得
        /// </summary>
        /// <param name="ucl_Temp"></param>
        private void check_VersionCount(Ucl_SerialComm ucl_Temp)
        {
            // Row layout follows i_GetVerCount. Counts 1 to 4 fill that many label and text-box
            // pairs from str_ElementName and str_GetVerData. They also set the spacer rows
            // numbered from the count up to 4 to zero height. For example, a count of 2 zeroes
            // spacers 2, 3 and 4 and fills pairs 1 and 2.
            switch (ucl_Temp.i_GetVerCount)
            {
                case 1:
                    // バージョン
                    this.rowDef_Space_1.Height = new GridLength(0, GridUnitType.Pixel);
                    this.rowDef_Space_2.Height = new GridLength(0, GridUnitType.Pixel);
                    this.rowDef_Space_3.Height = new GridLength(0, GridUnitType.Pixel);
                    this.rowDef_Space_4.Height = new GridLength(0, GridUnitType.Pixel);
                    // 要素名
                    this.wpfUcl_Label_Ver1.property_Label = this.str_ElementName[0].ToString();
                    // 取得ファームバージョン
                    this.wpfUcl_TextBox_String1.method_SetData(ucl_Temp.str_GetVerData[0]);
                    break;
                case 2:
                    // バージョン
                    this.rowDef_Space_2.Height = new GridLength(0, GridUnitType.Pixel);
                    this.rowDef_Space_3.Height = new GridLength(0, GridUnitType.Pixel);
                    this.rowDef_Space_4.Height = new GridLength(0, GridUnitType.Pixel);
                    // 要素名
                    this.wpfUcl_Label_Ver1.property_Label = this.str_ElementName[0].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver2.property_Label = this.str_ElementName[1].ToString();
                    // 取得ファームバージョン
                    this.wpfUcl_TextBox_String1.method_SetData(ucl_Temp.str_GetVerData[0]);
                    this.wpfUcl_TextBox_String2.method_SetData(ucl_Temp.str_GetVerData[1]);
                    break;
                case 3:
                    // バージョン
                    this.rowDef_Space_3.Height = new GridLength(0, GridUnitType.Pixel);
                    this.rowDef_Space_4.Height = new GridLength(0, GridUnitType.Pixel);
                    // 要素名
                    this.wpfUcl_Label_Ver1.property_Label = this.str_ElementName[0].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver2.property_Label = this.str_ElementName[1].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver3.property_Label = this.str_ElementName[2].ToString();
                    // 取得ファームバージョン
                    this.wpfUcl_TextBox_String1.method_SetData(ucl_Temp.str_GetVerData[0]);
                    this.wpfUcl_TextBox_String2.method_SetData(ucl_Temp.str_GetVerData[1]);
                    this.wpfUcl_TextBox_String3.method_SetData(ucl_Temp.str_GetVerData[2]);
                    break;
                case 4:
                    // バージョン
                    this.rowDef_Space_4.Height = new GridLength(0, GridUnitType.Pixel);
                    // 要素名
                    this.wpfUcl_Label_Ver1.property_Label = this.str_ElementName[0].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver2.property_Label = this.str_ElementName[1].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver3.property_Label = this.str_ElementName[2].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver4.property_Label = this.str_ElementName[3].ToString();
                    // 取得ファームバージョン
                    this.wpfUcl_TextBox_String1.method_SetData(ucl_Temp.str_GetVerData[0]);
                    this.wpfUcl_TextBox_String2.method_SetData(ucl_Temp.str_GetVerData[1]);
                    this.wpfUcl_TextBox_String3.method_SetData(ucl_Temp.str_GetVerData[2]);
                    this.wpfUcl_TextBox_String4.method_SetData(ucl_Temp.str_GetVerData[3]);
                    break;
                // Any other count, including 0, negative values or anything above 4, fills all
                // four pairs and also reads a fifth version entry. That needs at least four names
                // and five data entries.
                default:
                    // 要素名
                    this.wpfUcl_Label_Ver1.property_Label = this.str_ElementName[0].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver2.property_Label = this.str_ElementName[1].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver3.property_Label = this.str_ElementName[2].ToString();
                    // 要素名
                    this.wpfUcl_Label_Ver4.property_Label = this.str_ElementName[3].ToString();
                    // 取得ファームバージョン
                    this.wpfUcl_TextBox_String1.method_SetData(ucl_Temp.str_GetVerData[0]);
                    this.wpfUcl_TextBox_String2.method_SetData(ucl_Temp.str_GetVerData[1]);
                    this.wpfUcl_TextBox_String3.method_SetData(ucl_Temp.str_GetVerData[2]);
                    this.wpfUcl_TextBox_String4.method_SetData(ucl_Temp.str_GetVerData[3]);

                    // The fifth value goes into a plain text block that has no element-name label.
                    this.textBlock_String5_Value.Text = ucl_Temp.str_GetVerData[4];
                    break;
            }
        }

        /// <summary>
        /// バージョン情報ウインドウ操作時のイベント
        /// .net側へイベント通知
        /// </summary>
        private void setEvent_OnVersionWindow_Clos()
        {
            // Both close paths call this method, so the flag ensures the serial object gets
            // exactly one VersionWindow_CloseEventArgs notification per window.
            if (!this.bl_CloseWindow)
            {
                this.bl_CloseWindow = true;
                ucl_SerialComm.OnVersionWindow_Close(new VersionWindow_CloseEventArgs());
            }
        }

        // 閉じるボタンクリックイベント処理
        private void button_VerInfoClose_Click(object sender, RoutedEventArgs e)
        {
            // Close() raises the Closing event, whose handler sends the notification first. The
            // call below then finds the flag already set and does nothing.
            this.Close();
            // バージョン情報ウインドウ操作時のイベント処理
            setEvent_OnVersionWindow_Clos();
        }

        #region Window表示・非表示時のイベント
        // ウインドウを閉じる時のイベント
        private void verWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Covers closes that do not go through the button, such as the title-bar close. The
            // event is never cancelled here.
            setEvent_OnVersionWindow_Clos();
        }
        #endregion
    }
}
