/*
 * Holds the state behind the input dialog: the typed text, the grouped display text, the parsed
 * integer or float result, the mode bytes, the range limits and the bound enable and visibility
 * flags, which are raised through PropertyChanged. Keypad input enters through
 * method_Check_RenewTempData, which builds the candidate text and hands it to
 * method_Check_ValueConvert. That method parses according to the input type and numberStyleFormat,
 * updates OK against the range, and calls convert_ValueToShow to write the display and typed text.
 * Each path ends by assigning strData_Show so the display binding refreshes. blInitial gates Sign
 * and Back and makes the first key replace the "0" instead of appending to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    /// <summary>
    /// *WpfUcl_InputValueWindow.cs の内容を
    ///  分類して分離する。
    /// </summary>
    internal class classBindIVWindow : INotifyPropertyChanged
    {
        /// <summary>
        ///  初期値を一回使用したか
        /// </summary>
        private bool blInitial;
        /// <summary>
        ///  小数点を使用するか
        /// </summary>
        private bool blDecimal;
        /// <summary>
        ///  範囲制限を行うか。
        /// </summary>
        private bool blRangeProtect;
        /// <summary>
        ///  数値の書式設定
        /// </summary>
        private NumberStyles numberStyleFormat;
        /// <summary>
        /// 算出された値(整数)
        /// </summary>
        private int iResultValue;
        /// <summary>
        /// 算出された値(小数)
        /// </summary>
        private float fResultValue;


        /// <summary>
        /// 返す値の表記形式_小数を使用するか
        ///  falseは整数
        /// </summary>
        private bool blOutputType;
        /// <summary>
        ///  floatとuint　変換用
        /// </summary>
        private Union_FloatHexConvert uniFloatToUint;
        /// <summary>
        /// 仮表示に表示されている値
        /// </summary>
        private string strTempData;
        /// <summary>
        /// ランタイム表示に表示されている値
        /// </summary>
        private string strShowData;
        /// <summary>
        /// 値
        /// </summary>
        private string strValueData;

        /// <summary>
        /// 入力形態
        /// </summary>
        private bool blEnable_InputType;
        /// <summary>
        /// 表示形態
        /// </summary>
        private bool blEnable_Indicate;

        /// <summary>
        /// 表示形態の反転(10進表示か)
        /// </summary>
        private bool blNegative_Indicate;
        /// <summary>
        ///  接尾辞
        /// </summary>
        private string strSuffix;

        /// <summary>
        ///  Dot押下可能にする
        /// </summary>
        private bool blEnable_Dot;

        /// <summary>
        ///  初期値
        /// </summary>
        private float fValueInitial;
        /// <summary>
        ///  有効値
        /// </summary>
        private float fValueMax;
        /// <summary>
        /// Compared inclusively against results alongside fValueMax; integer results are converted
        /// to float for these comparisons.
        /// </summary>
        private float fValueMin;
        /// <summary>
        /// Backing field of bind_Enable_MaxMin: false from the constructor, set true by
        /// method_Option_MaxMin and never reset afterward.
        /// </summary>
        private bool blEnable_MaxMin;
        /// <summary>
        ///  有効範囲
        /// </summary>
        private bool blEnable_InitialRange;

        /// <summary>
        ///  出力ボタンの有効無効
        /// </summary>
        private bool blEnable_OK;

        /// <summary>
        /// Backing field of bind_Disable_InputValue: Visible after a failed parse or when integer
        /// plus fraction digits reach 7 in decimal display, and Hidden after each integer
        /// conversion.
        /// </summary>
        private System.Windows.Visibility vDisable_InputValue;

        /// <summary>
        ///  使用文字数の形成
        ///  エラー防止
        /// </summary>
        private int iCount_Integer;
        /// <summary>
        ///  使用文字数の形成
        ///  エラー防止
        /// </summary>
        private int iCount_Decimal;

        /// <summary>
        /// 小数操作の無効化
        /// </summary>
        private bool blDisable_InputDecimal;

        /// <summary>
        /// 数値操作の無効化
        /// </summary>
        private bool blDisable_InputPanel;

        /// <summary>
        /// 最後に使用したのは、小数か整数か
        /// </summary>
        private bool blLastConvert_IIMode_InputType;


        /// <summary>
        /// Holds the output base, display base and input type bytes read through the bind_IIMode
        /// properties; the constructor zeroes ui_Data_Mode through it.
        /// </summary>
        Union_ImputIndicateMode stIIMode;


        #region ***** Callback *****

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChanged の発動
        /// </summary>
        /// <param name="info">プロパティ名</param>
        private void NotifyPropertyChanged([CallerMemberName]  String info = "") 
        {
            // Every caller in this class passes the property name explicitly, so the
            // CallerMemberName default is not relied on.
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion


        #region ***** Property *****

        /// <summary>
        /// 仮表示のProperty
        /// </summary>
        public string strData_Temp
        {
            // Holds reparsable text such as "1234.5" or "000000FF" rather than the grouped
            // display; it is written only by convert_ValueToShow and method_Back.
            get { return this.strTempData; }
        }

        /// <summary>
        /// ランタイム表示のProperty
        /// </summary>
        public string strData_Show
        {
            get { return this.strShowData; }
            set
            {
                // Raises the notification even when the value is unchanged; callers write
                // strShowData directly and then assign it back here to push the update.
                this.strShowData = value;
                NotifyPropertyChanged("strData_Show");
            }
        }


        /// <summary>
        /// 値のProperty
        /// </summary>
        public string strData_Value
        {
            get
            {
                // The getter has a side effect: it rebuilds strValueData on every read from the
                // current result and modes.
                this.check_ReturnValueData();
                return this.strValueData;
            }
        }




        private string check_ReturnValueData()
        {

            // blOutputType is set only by method_Init_CallbackValueType.
            if (this.blOutputType == true)
            {

                // Decimal input returns the float result's text; the integer result is not used in
                // this case.
                if (this.bind_IIMode_InputType == 1)
                {
                    /// 表記は小数
                    this.strValueData = this.fResultValue.ToString();
                }
                else if (this.stIIMode.ub_Data1_OutputBase == 1)
                {
                    /// UINT型整数を表示
                    System.Text.StringBuilder tempStrBuild = new System.Text.StringBuilder(this.iResultValue.ToString("X8"));
                    // X8 writes the int's 32-bit pattern, so 255 gives "000000FF" and -1 gives
                    // "FFFFFFFF".
                    this.strValueData = tempStrBuild.ToString();
                }
                else
                {
                    this.strValueData = this.iResultValue.ToString("D");
                }
            }
            else
            {
                // Without a chosen output type the typed text is returned unchanged, in whatever
                // base it is currently displayed.
                this.strValueData = this.strTempData;
            }

            return this.strValueData;

        }



        /// <summary>
        /// 入力検知_Disable
        /// </summary>
        public bool bind_Enable_InputType
        {
            get { return blEnable_InputType; }
            set
            {
                this.blEnable_InputType = value;
                NotifyPropertyChanged("bind_Enable_InputType");
            }
        }

        /// <summary>
        ///  表示_Disable
        /// </summary>
        public bool bind_Enable_Indicate
        {
            get { return blEnable_Indicate; }
            set
            {
                this.blEnable_Indicate = value;
                // Keeps bind_Negative_Indicate as the complement of this flag; setting
                // bind_Negative_Indicate on its own would break the pair.
                this.bind_Negative_Indicate = !this.blEnable_Indicate;
                NotifyPropertyChanged("bind_Enable_Indicate");
            }
        }

        public bool bind_Negative_Indicate
        {
            get { return blNegative_Indicate; }
            set
            {
                this.blNegative_Indicate = value;
                NotifyPropertyChanged("bind_Negative_Indicate");
            }
        }


        /// <summary>
        /// 表記_単位
        /// </summary>
        public string bind_Suffix
        {
            get { return this.strSuffix; }
            set
            {
                this.strSuffix = value;
                NotifyPropertyChanged("bind_Suffix");
            }
        }

        /// <summary>
        /// .ボタン_Enable
        /// </summary>
        public bool bind_Enable_Dot
        {
            get { return blEnable_Dot; }
            set
            {
                this.blEnable_Dot = value;
                NotifyPropertyChanged("bind_Enable_Dot");
            }
        }


        public bool bind_Enable_MaxMin
        {
            get { return blEnable_MaxMin; }
            set
            {
                this.blEnable_MaxMin = value;
                NotifyPropertyChanged("bind_Enable_MaxMin");
            }
        }

        public bool bind_Enable_OK
        {
            get { return blEnable_OK; }
            set
            {
                this.blEnable_OK = value;
                NotifyPropertyChanged("bind_Enable_OK");
            }
        }

        public System.Windows.Visibility bind_Disable_InputValue
        {
            get { return vDisable_InputValue; }
            set
            {
                this.vDisable_InputValue = value;
                NotifyPropertyChanged("bind_Disable_InputValue");
            }
        }


        public bool property_Disable_InputDecimal
        {
            get { return this.blDisable_InputDecimal; }
        }

        public bool bind_Disable_InputPanel
        {
            get { return blDisable_InputPanel; }
            set
            {
                this.blDisable_InputPanel = value;
                NotifyPropertyChanged("bind_Disable_InputPanel");
            }
        }

        public bool propertyLastConvert_IIMode_InputType
        {
            // Not announced through PropertyChanged, and each convert_ValueToShow call overwrites
            // it: true for floats, false for ints.
            get { return this.blLastConvert_IIMode_InputType; }
            set
            {
                this.blLastConvert_IIMode_InputType = value;
            }
        }

        /// <summary>
        ///  入力形態の全体制御
        /// </summary>
        public uint bind_IIMode_All
        {
            // Exposes the whole mode word; assigning it changes the three mode bytes together but
            // notifies only bind_IIMode_All.
            get { return this.stIIMode.ui_Data_Mode; }
            set
            {
                this.stIIMode.ui_Data_Mode = value;
                NotifyPropertyChanged("bind_IIMode_All");
            }
        }

        /// <summary>
        ///  入力形態のProperty
        /// </summary>
        public byte bind_IIMode_InputType
        {
            // The comparisons in this class treat only 1 as decimal input; any other value takes
            // the integer path.
            get { return this.stIIMode.ub_Data3_InputType; }
            set
            {
                this.stIIMode.ub_Data3_InputType = value;
                NotifyPropertyChanged("bind_IIMode_InputType");
            }
            //InputIndicateMode入力表記の形態  0:整数/  1:小数
        }
        /// <summary>
        ///  表示形態のProperty
        /// </summary>
        public byte bind_IIMode_Indicate
        {
            // convert_ValueToShow formats as hex only when this is 1, while
            // check_Mode_EnableDisplay treats any non-zero value as hex.
            get { return this.stIIMode.ub_Data2_Indicate; }
            set
            {
                this.stIIMode.ub_Data2_Indicate = value;
                NotifyPropertyChanged("bind_IIMode_Indicate");
            }
            //InputIndicateMode 表示表記の形態 0:10進   / 1:数値に対し16進表記
        }


        #endregion


        #region ***** メソッド *****

        /// <summary>
        ///  値を表示用に分解する。
        /// </summary>
        /// <param name="fBuff"></param>
        /// <returns></returns>
        private string create_ShowData_FloatToStrngAppendDecimal(float fBuff)
        {
            /// 出力文字列の作成
            string strBuff = "#,0.";

            // One "0" placeholder is appended per counted fraction digit; with iCount_Decimal 2,
            // 1234.5 formats as "1,234.50" under a culture using comma grouping and a dot decimal
            // point.
            if (this.iCount_Decimal > 0)
            {
                for (int k = 0;
                    k < this.iCount_Decimal;
                    k++)
                {
                    strBuff = strBuff + "0";
                }
            }
            // Counted places keep trailing zeros the user typed, which float.ToString would drop.
            return fBuff.ToString(strBuff);
        }



        /// <summary>
        /// 入力と表示の表記形態をFloatTypeに変換
        /// </summary>
        /// <param name="fBuff"></param>
        private void convert_ValueToShow(float fBuff)
        {
            // In hex display the float is shown as the eight hex digits of ui_Data after fBuff is
            // written to f_Data.
            if (this.bind_IIMode_Indicate == 1)
            {
                /// HexType_Float表記
                this.uniFloatToUint.f_Data = fBuff;
                System.Text.StringBuilder tempStrBuild = new System.Text.StringBuilder(this.uniFloatToUint.ui_Data.ToString("X8"));
                // Spaces are inserted from the right, so earlier positions stay valid: "ABCDEF12"
                // becomes "AB CD EF 12".
                tempStrBuild.Insert(6, " ");
                tempStrBuild.Insert(4, " ");
                tempStrBuild.Insert(2, " ");
                this.strShowData = tempStrBuild.ToString();
                // The typed text stays in decimal, so the next float parse can read it.
                this.strTempData = fBuff.ToString();
                // Every float conversion sets AllowHexSpecifier, and method_Check_SignReversed
                // takes its float branch on this style.
                this.numberStyleFormat = NumberStyles.AllowHexSpecifier;
                this.fResultValue = fBuff;
            }
            else
            {
                // The integer part is counted from the truncated value's text, so a minus sign
                // counts too: -12.5 gives 3.
                string strIntegerBuff = ((System.Int32)fBuff).ToString();
                this.iCount_Integer = strIntegerBuff.Length;
                this.strShowData = this.create_ShowData_FloatToStrngAppendDecimal(fBuff);
                this.strTempData = fBuff.ToString();
                this.numberStyleFormat = NumberStyles.AllowHexSpecifier;

                // Example: 1234.567 has 4 integer and 3 fraction digits, so its total of 7 blocks
                // further fraction digits and shows the InputValue indicator; 1234.56, with a
                // total of 6, is still open.
                if (this.iCount_Integer + this.iCount_Decimal >= 7)
                {
                    this.blDisable_InputDecimal = true;
                    this.bind_Disable_InputValue = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.blDisable_InputDecimal = false;
                    this.bind_Disable_InputValue = System.Windows.Visibility.Hidden;
                }
                this.fResultValue = fBuff;
            }

            // strShowData has been written but nothing is notified here; callers assign
            // strData_Show afterward.
            this.blLastConvert_IIMode_InputType = true;


        }


        /// <summary>
        /// 入力と表示の表記形態をIntTypeに変換
        /// </summary>
        /// <param name="iBuff"></param>
        private void convert_ValueToShow(int iBuff)
        {
            // Hex display keeps eight digits without spaces in the typed text so it reparses with
            // AllowHexSpecifier, and spaces appear only in the display.
            if (this.bind_IIMode_Indicate == 1)
            {
                // HexType_Int表記
                System.Text.StringBuilder tempStrBuild = new System.Text.StringBuilder(iBuff.ToString("X8"));
                this.strTempData = tempStrBuild.ToString();
                tempStrBuild.Insert(6, " ");
                tempStrBuild.Insert(4, " ");
                tempStrBuild.Insert(2, " ");
                this.strShowData = tempStrBuild.ToString();
                this.numberStyleFormat = NumberStyles.AllowHexSpecifier;
            }
            else
            {
                // The display uses grouping, for example 1234 becomes "1,234", while the typed
                // text stays "1234"; AllowLeadingSign alone does not accept group separators.
                this.strShowData = iBuff.ToString("n0");
                this.strTempData = iBuff.ToString("D");
                this.numberStyleFormat = NumberStyles.AllowLeadingSign;
            }

            // An integer conversion always hides the indicator, because the 7-digit lock applies
            // only to decimal input.
            this.bind_Disable_InputValue = System.Windows.Visibility.Hidden;
            this.iResultValue = iBuff;
            this.blLastConvert_IIMode_InputType = false;


        }


        /// <summary>
        /// 入力と表示の表記形態をFloatTypeに整形して保存
        /// </summary>
        /// <param name="fData"></param>
        private void input_FixValue(float fData)
        {
            // Used by the Initial, Max and Min keys; it marks the value as entered, so Sign and
            // Back then act on it.
            this.blInitial = true;
            if (this.bind_IIMode_InputType == 1)
            {
                // The fraction length comes from the value's default text: 12.5 splits into "12"
                // and "5", giving iCount_Decimal 1 and enabling the fraction.
                string[] strTempArray = fData.ToString().Split('.');
                if (strTempArray.Count() >= 2)
                {
                    this.iCount_Decimal = strTempArray[1].Length;
                    this.blDecimal = true;
                }
                else
                {
                    this.iCount_Decimal = 0;
                    this.blDecimal = false;
                }
                this.convert_ValueToShow(fData);
            }
            else
            {
                // Integer mode truncates toward zero, so a maximum of 12.9 becomes 12.
                this.convert_ValueToShow((int)fData);
            }
            // No range check runs on this path; the caller decides whether OK is enabled.
            this.strData_Show = this.strShowData;
        }

        /// <summary>
        /// 返信する文字ビューの出力形態を選択結果にする
        /// </summary>
        /// <param name="blUse">返信する文字ビューを小数表記にするか</param>
        /// <param name="bytOutputType">返信文字の形態</param>
        public void method_Init_CallbackValueType(bool blUse, byte bytOutputType)
        {
            /// 小数表記を使用する場合はtrue
            this.blOutputType = blUse;
            // The output base is stored in stIIMode and read only by check_ReturnValueData when
            // blUse is true.
            this.stIIMode.ub_Data1_OutputBase = bytOutputType;
        }

        /// <summary>
        /// 最大値、最小値の決定
        /// </summary>
        /// <param name="fInit"></param>
        /// <param name="fMax"></param>
        /// <param name="fMin"></param>
        /// <param name="blProtect"></param>
        public void method_Option_MaxMin(float fInit, float fMax, float fMin, bool blProtect)
        {
            this.fValueInitial = fInit;
            this.fValueMax = fMax;
            this.fValueMin = fMin;
            this.bind_Enable_MaxMin = true;
            this.blRangeProtect = blProtect;

            // blEnable_InitialRange is set true only when the initial value lies within [fMin,
            // fMax] inclusive, and this method never sets it back to false.
            if (this.fValueInitial >= this.fValueMin && this.fValueInitial <= this.fValueMax)
            {
                this.blEnable_InitialRange = true;
            }

        }


        /// <summary>
        /// 符号の反転
        /// </summary>
        public void method_Check_SignReversed()
        {
            // Ignored until a key or fixed value has marked the input as entered.
            if (this.blInitial == false)
            {
                return;
            }

            // AllowHexSpecifier is left by every float conversion; otherwise the integer result is
            // negated.
            if (this.numberStyleFormat == NumberStyles.AllowHexSpecifier)
            {
                /* 小数のケース */
                float fTempValue = this.fResultValue * (-1);
                // OK changes only when range protection is on; example with a range of -10 to 10:
                // 20 negates to -20, which disables OK.
                if (this.blRangeProtect == true)
                {
                    if (fTempValue > this.fValueMax)
                    {
                        this.bind_Enable_OK = false;
                    }
                    else if (fTempValue < this.fValueMin)
                    {
                        this.bind_Enable_OK = false;
                    }
                    else
                    {
                        this.bind_Enable_OK = true;
                    }
                }
                // The negated value is stored before reformatting, so the display and the typed
                // text follow the new sign.
                this.fResultValue = fTempValue;
                this.convert_ValueToShow(this.fResultValue);
            }
            else
            {
                /* 整数のケース */
                this.iResultValue = this.iResultValue * (-1);
                // The negated integer is compared as a float against the same bounds.
                if (this.blRangeProtect == true)
                {
                    if (this.iResultValue > this.fValueMax)
                    {
                        this.bind_Enable_OK = false;
                    }
                    else if (this.iResultValue < this.fValueMin)
                    {
                        this.bind_Enable_OK = false;
                    }
                    else
                    {
                        this.bind_Enable_OK = true;
                    }
                }
                // In hex display 1 becomes -1, shown as "FF FF FF FF" and typed as "FFFFFFFF",
                // which AllowHexSpecifier parses back to -1.
                this.convert_ValueToShow(this.iResultValue);
            }
            // Pushes the reformatted display to the binding.
            this.strData_Show = this.strShowData;
        }

        /// <summary>
        /// 表示文字数を削除
        /// </summary>
        public void method_Back()
        {
            // Back does nothing until the input has been marked as entered.
            if (this.blInitial == false)
            {
                return;
            }

            // 文字が1文字以下のケース
            if (this.strTempData.Length <= 1)
            {
                // Deleting from one character or fewer, such as "7", clears the value back to "0"
                // and unmarks the input.
                this.method_Clear_All();
                return;
            }
            if (this.bind_IIMode_InputType == 1)
            {
                // 小数入力
                if (this.blDecimal == true)
                {
                    /// 小数のため、小数以下の削除作業
                    if (this.iCount_Decimal != 0)
                    {
                        // Example: with display "1,234.56" and a count of 2, the count drops to 1
                        // and the display is trimmed to "1,234.5", which reparses to 1234.5 and is
                        // reformatted with one place.
                        -- this.iCount_Decimal;
                    }
                    else
                    {  /// .が無くなるため、ブール変数をfalseにする。
                        // With no fraction digits left to remove, the fraction flag is dropped
                        // instead of the count.
                        this.blDecimal = false;
                    }
                    /* 表示値を1文字削る*/
                    this.strShowData = strShowData.Remove((strShowData.Length - 1));

                    /// 表示値より、値をコンバートする。
                    this.method_Check_ValueConvert(this.strShowData);
                }
                else
                {   /* 表示値を1文字削る*/
                    // Decimal input without a fraction trims the typed text, for example "123"
                    // becomes "12".
                    this.strTempData = this.strTempData.Remove((this.strTempData.Length - 1));

                    /// 仮表示値より、値をコンバートする。
                    this.method_Check_ValueConvert(this.strTempData);
                }
                return;
            }
            else
            {
                // Integer mode trims the typed text; in hex display "000000FF" becomes "000000F",
                // which parses to 15 and is padded back to "0000000F".
                this.strTempData = this.strTempData.Remove((this.strTempData.Length - 1));
                this.method_Check_ValueConvert(this.strTempData);
            }
        }


        /// <summary>
        /// 入力値のリセット
        /// </summary>
        public void method_Clear_All()
        {
            /* 変数の初期化 */
            this.iResultValue = 0;
            // Both results are reset because check_ReturnValueData reads whichever one the input
            // type selects.
            this.fResultValue = 0;
            this.blInitial = false;
            this.blDecimal = false;
            this.iCount_Integer = 0;
            this.iCount_Decimal = 0;

            /* 作業終わらせるボタンon/off  */
            if (this.blRangeProtect == true)
            {
                // Every branch disables OK here, but the conversion of "0" below runs the range
                // check again.
                if (this.fResultValue >= this.fValueMin && this.fResultValue <= this.fValueMax)
                {
                    this.bind_Enable_OK = false;
                }
                else
                {
                    this.bind_Enable_OK = false;
                }
            }
            else
            {
                this.bind_Enable_OK = false;
            }

            // Reformats "0" in the current mode; with range protection on and 0 within [min, max],
            // that conversion re-enables OK.
            this.method_Check_ValueConvert("0");
        }


        /// <summary>
        ///  キーボードボタンが押されたときに
        ///  　　　　値を更新する。
        /// </summary>
        /// <param name="blTemp"></param>
        /// <param name="strTemp"></param>
        public void method_Check_RenewTempData(bool blTemp, string strTemp)
        {
            // Character keys build the full candidate text and reparse it, rather than editing the
            // stored number.
            if (blTemp == true)
            {
                /// テンキーが押されたときの処理。  0~9 、A~F
                string strTempDataBuff;
                // On the first key after a clear, the key text replaces the "0": pressing 5 gives
                // "5", not "05".
                if (this.blInitial == false)
                {
                    /// 初期化
                    this.blInitial = true;

                    if (this.bind_IIMode_InputType == 1)
                    {
                        /// 小数入力モード
                        this.iCount_Decimal = 0;
                        // A leading dot only enables the fraction and returns without converting,
                        // so the display keeps showing 0.
                        if (strTemp == ".")
                        {
                            /// 小数点が押されたので、小数を許可する。
                            this.blDecimal = true;

                            return;
                        }
                        strTempDataBuff = strTemp;
                    }
                    else
                    {
                        strTempDataBuff = strTemp;
                    }
                }
                else
                {
                    if (this.bind_IIMode_InputType == 1)
                    {
                        /// 小数入力モード
                        if (strTemp == ".")
                        {
                            // Later dots also return without converting; the dot first appears
                            // when the next digit is added.
                            this.blDecimal = true;
                            return;
                        }

                        // Once the 7-digit lock is set, digit keys are ignored in decimal input.
                        if (this.property_Disable_InputDecimal == true)
                        {
                            return;
                        }

                        if (this.blDecimal == true)
                        {
                            // The first fraction digit is appended after an explicit dot, so 1234
                            // and key 5 give "1234.5".
                            if (this.iCount_Decimal == 0)
                            {
                                // 初めて小数を使用するときの処理
                                strTempDataBuff = this.fResultValue.ToString();
                                // strTempDataBuff ＝ "1234"
                                strTempDataBuff += "." + strTemp;
                                // strTempDataBuff ＝ "1234.?"
                            }
                            else
                            {
                                // 小数文を形成しなおす。
                                strTempDataBuff = this.create_ShowData_FloatToStrngAppendDecimal(this.fResultValue) + strTemp;
                            }
                            // The count rises before conversion, so convert_ValueToShow formats
                            // with the new number of places; "00" after 1234.5 gives "1,234.500"
                            // with a count of 3.
                            if (strTemp == "00")
                            {
                                ++this.iCount_Decimal;
                            }
                            ++this.iCount_Decimal;
                        }
                        else
                        {
                            // Without a fraction the key is appended to the integer value, so 12
                            // and key 3 give "123".
                            strTempDataBuff = this.fResultValue.ToString() + strTemp;
                            this.iCount_Decimal = 0;
                        }
                    }
                    else
                    {
                        // Integer mode appends to the typed text in its current base, so "12" and
                        // key "00" give "1200".
                        strTempDataBuff = this.strTempData + strTemp;
                    }
                }
                // If the candidate text fails to parse, the stored text is left as it was.
                this.method_Check_ValueConvert(strTempDataBuff);
                return;
            }
            else
            {
                /// テンキー したのボタンが押されたときの処理
                switch (strTemp)
                {
                    case "button_Sign":
                        this.method_Check_SignReversed();
                        break;
                    case "button_Back":
                        this.method_Back();
                        break;
                    case "button_Clear":
                        this.method_Clear_All();
                        break;
                    case "button_Initial":
                        // Initial enables OK only if the initial value was within range when set;
                        // otherwise OK keeps its current state.
                        if (this.blEnable_InitialRange == true)
                        {
                            this.bind_Enable_OK = true;
                        }
                        this.input_FixValue(this.fValueInitial);
                        break;
                    case "button_Max":
                        // Max and Min always enable OK, and input_FixValue skips the range check.
                        this.bind_Enable_OK = true;
                        this.input_FixValue(this.fValueMax);
                        break;
                    case "button_Min":
                        this.bind_Enable_OK = true;
                        this.input_FixValue(this.fValueMin);
                        break;
                    default:
                        break;
                }
            }

        }




        /// <summary>
        /// 仮入力と、入力文字の表記形態よりコンバートを行う。 
        /// </summary>
        /// <param name="strBuff"></param>
        public void method_Check_ValueConvert(string strBuff)
        {
            // The input type picks float or integer parsing; the display base only affects
            // integers, through numberStyleFormat.
            if (this.bind_IIMode_InputType == 1)
            {
                float fTempValue;
                // float.TryParse with the default style accepts group separators under the current
                // culture, which lets text built from the grouped display, such as "1,234.56",
                // parse.
                if (float.TryParse(strBuff, out fTempValue))
                {
                    if (this.blRangeProtect == true)
                    {
                        if (fTempValue > this.fValueMax)
                        {
                            this.bind_Enable_OK = false;
                        }
                        else if (fTempValue < this.fValueMin)
                        {
                            this.bind_Enable_OK = false;
                        }
                        else
                        {
                            this.bind_Enable_OK = true;
                        }
                    }
                    this.convert_ValueToShow(fTempValue);

                }
                else
                {
                    // A failed float parse shows the indicator but leaves OK and the stored value
                    // unchanged.
                    this.bind_Disable_InputValue = System.Windows.Visibility.Visible;
                }
            }
            else
            {
                /* 整数の場合なので、16進もありうる   出力表記の設定による*/
                int iResultValue;

                // The style comes from the previous conversion, so text is parsed in the base it
                // was last shown in; the local iResultValue shadows the field, which only
                // convert_ValueToShow writes.
                if (int.TryParse(strBuff, this.numberStyleFormat, System.Globalization.NumberFormatInfo.CurrentInfo, out iResultValue))
                {
                    if (this.blRangeProtect == true)
                    {
                        if (iResultValue > this.fValueMax)
                        {
                            this.bind_Enable_OK = false;
                        }
                        else if (iResultValue < this.fValueMin)
                        {
                            this.bind_Enable_OK = false;
                        }
                        else
                        {
                            this.bind_Enable_OK = true;
                        }
                    }

                    this.convert_ValueToShow(iResultValue);
                }
                else
                {
                    // A failed integer parse both shows the indicator and disables OK.
                    this.bind_Disable_InputValue = System.Windows.Visibility.Visible;
                    this.bind_Enable_OK = false;
                }
            }
            // Assigned on every path so the display binding refreshes, even when parsing failed
            // and the text is unchanged.
            this.strData_Show = this.strShowData;
        }


        #endregion

        public classBindIVWindow()
        {
            // The clear runs first, with range protection off and the default mode word, so it
            // leaves the value at "0" in integer, decimal-display mode.
            this.method_Clear_All();
            this.stIIMode.ui_Data_Mode = 0;
            this.bind_Disable_InputValue = System.Windows.Visibility.Hidden;
            this.bind_Enable_MaxMin = false;
            this.blEnable_InitialRange = false;
            // The last steps reset the visibility, MaxMin, initial-range and OK flags after the
            // clear has run.
            this.bind_Enable_OK = false;
        }

    }
}
