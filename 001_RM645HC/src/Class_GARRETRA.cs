/*
 * Helps a WPF window by reading version, title, product and description from the executing
 * assembly, setting its background, checking the user's domain, and placing, sizing and scaling
 * the window from user settings; it also converts between hex text and unsigned integers.
 * method_Set_WindowPosition(-1), the size methods and the scale init set bl_Use flags when they
 * apply saved or requested values. method_Save_PropertyData writes back only what those flags
 * mark, so it has an effect only after them. Scale state lives in the db_Scale fields set by
 * method_Init_WindowScale, which method_Exec_WindowScale then changes from Ctrl key presses and
 * reapplies to the grid as a LayoutTransform. The hex helpers share Convert_ByteToAscii2 for
 * output and ulong.TryParse for input.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;

//---------------------------------------------------------------------
// ウインドウ制御クラス
//---------------------------------------------------------------------

namespace RM645HC
{
    /// <summary>
    /// Holds one owner window and, after method_Init_WindowScale, one grid. Every colour, position,
    /// size and save call goes through winOwner, so the constructor needs a non-null window before
    /// any of them is used.
    /// </summary>
    public class Class_GARRETRA
    {
        /// <summary>
        /// Defaults copied into the db_Scale fields by method_Init_WindowScale. SCALE_BASE is also
        /// where Ctrl+Home returns to and where an out-of-range saved scale falls back.
        /// </summary>
        internal const double SCALE_BASE = 1.0;                                     //初期倍率
        internal const double SCALE_VALUE = 1.0;                                    //現在倍率
        /// <summary>
        /// Step added or removed per Ctrl+Up or Ctrl+Down; with the defaults, ten Ctrl+Up presses
        /// take the scale from 1.0 to about 1.5.
        /// </summary>
        internal const double SCALE_Rate = 0.05;                                    //比率
        internal const double SCALE_Max = 2.0;                                      //最大倍率
        internal const double SCALE_Min = 0.5;                                      //最小倍率

        /// <summary>
        /// Owner名
        /// </summary>
        Window winOwner;

        /// <summary>
        /// Scale対象Grid
        /// </summary>
        Grid ownerGrid;

        /// <summary>
        /// ウィンドウ位置設定（前回値を使用）
        /// </summary>
        bool bl_UsePosition;

        /// <summary>
        /// ウィンドウサイズ設定（指定サイズを使用）
        /// </summary>
        bool bl_UseSize;

        /// <summary>
        /// ウィンドウサイズ 高さ設定（指定サイズを使用）
        /// </summary>
        bool bl_UseSize_Height;

        /// <summary>
        /// ウィンドウサイズ 幅設定（指定サイズを使用）
        /// </summary>
        bool bl_UseSize_Width;

        /// <summary>
        /// ウィンドウScale（倍率を使用）
        /// </summary>
        bool bl_UseScale;

        /// <summary>
        /// 初期倍率　100% = 1
        /// </summary>
        double db_ScaleBase;

        /// <summary>
        /// 現在倍率　100% = 1
        /// </summary>
        double db_ScaleValue;

        /// <summary>
        /// 倍率比率はの単位
        /// </summary>
        double db_ScaleRate;

        /// <summary>
        /// 最大倍率　
        /// </summary>
        double db_ScaleMax;

        /// <summary>
        /// 最小倍率
        /// </summary>
        double db_ScaleMin;

        #region 各モジュールの設定情報 

        /// <summary>
        /// Version情報（プロパティ）
        /// </summary>
        [Browsable(false), Description("Version情報")]
        public string property_Version
        {
            // These four values are filled once in the constructor from the executing assembly's
            // metadata and have no setter, so they describe the assembly, not the owner window.
            get { return strVersion; }
        }

        /// <summary>
        /// タイトル名（プロパティ）
        /// </summary>
        [Browsable(false), Description("タイトル名")]
        public string property_Title
        {
            get { return strTitle; }
        }

        /// <summary>
        /// プロダクト名（プロパティ）
        /// </summary>
        [Browsable(false), Description("プロダクト名")]
        public string property_Product
        {
            get { return strProduct; }
        }

        /// <summary>
        /// 作成者（プロパティ）
        /// </summary>
        [Browsable(false), Description("作成者")]
        public string property_Description
        {
            get { return strDescription; }
        }

        /// <summary>
        /// Version情報
        /// </summary>
        string strVersion;

        /// <summary>
        /// Title積
        /// </summary>
        string strTitle;

        /// <summary>
        /// Product情報
        /// </summary>
        string strProduct;

        /// <summary>
        /// Owner作成者
        /// </summary>
        string strDescription;

        #endregion

        /// <summary>
        /// 各種設定の初期化
        /// </summary>
        /// <param name="tempOwner">Ownerウインドウ情報</param>
        public Class_GARRETRA(Window tempOwner)
        {
            // Stores the window; every later position, size, colour and save call reads or writes
            // it.
            winOwner = tempOwner;

            // ProductVersion comes from the version resource of the assembly file on disk, found
            // through its Location path.
            FileVersionInfo BuffFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            strVersion = BuffFileVersionInfo.ProductVersion;
            // GetCustomAttribute returns null when the attribute is absent, so reading .Title on
            // the next line needs an AssemblyTitle attribute on the assembly; the product and
            // description attributes below need the same.
            AssemblyTitleAttribute BuffAssemblyTitleAttribute = (AssemblyTitleAttribute)System.Attribute.GetCustomAttribute((System.Reflection.Assembly.GetExecutingAssembly()), typeof(AssemblyTitleAttribute));
            strTitle = BuffAssemblyTitleAttribute.Title;
            AssemblyProductAttribute BuffAssemblyProductAttribute = (AssemblyProductAttribute)System.Attribute.GetCustomAttribute((System.Reflection.Assembly.GetExecutingAssembly()), typeof(AssemblyProductAttribute));
            strProduct = BuffAssemblyProductAttribute.Product;
            AssemblyDescriptionAttribute BuffAssemblyDescriptionAttribute = (AssemblyDescriptionAttribute)System.Attribute.GetCustomAttribute((System.Reflection.Assembly.GetExecutingAssembly()), typeof(AssemblyDescriptionAttribute));
            strDescription = BuffAssemblyDescriptionAttribute.Description;
        }


        /// <summary>
        /// 背景色の設定
        /// </summary>
        /// <param name="bG_Color">背景色の種類指定</param>
        public void method_SetColor_Background(COLOR_BACKGROUND bG_Color)
        {
            // Only ExpressionDark sets a brush; any other value, including 標準, clears the local
            // Background so the window falls back to its style or default value.
            if (bG_Color == COLOR_BACKGROUND.ExpressionDark)
            {
                SolidColorBrush Buff_SolidColorBrush = new SolidColorBrush();
                // Opaque colour (alpha 255) with red, green and blue of 33 each, a dark grey.
                Buff_SolidColorBrush.Color = Color.FromArgb(255, 33, 33, 33);
                winOwner.Background = Buff_SolidColorBrush;
            }
            else
            {
                winOwner.ClearValue(Window.BackgroundProperty);
            }
        }

        /// <summary>
        /// GARRETRA Domainの認証
        /// </summary>
        /// <returns></returns>
        public bool method_Check_GarretraDomain()
        {
            // SystemInformation.UserDomainName gives the domain of the logged-on user. The ==
            // comparison is ordinal and case-sensitive, so any other spelling or letter case
            // returns false.
            if (SystemInformation.UserDomainName == "TALNENEX")
            {
                //正常
                return true;
            }
            //異常
            return false;
        }

        #region プロパティ情報

        /// <summary>
        /// ウィンドウ位置指定　選択情報
        /// </summary>
        public enum WINDOW_POSITION
        {
            /// <summary>
            /// 位置指定
            /// </summary>
            位置指定 = -1,
            /// <summary>
            /// 画面中央
            /// </summary>
            画面中央 = 0,
            /// <summary>
            /// 画面左上
            /// </summary>
            画面左上 = 1,
        }

        /// <summary>
        /// 背景色情報
        /// </summary>
        public enum COLOR_BACKGROUND
        {
            /// <summary>
            /// 標準の背景色
            /// </summary>
            標準,
            /// <summary>
            /// 黒　（Expression Dark）
            /// </summary>
            ExpressionDark,
        }

        #endregion


        #region 各種値の保存処理

        /// <summary>
        /// ウィンドウ情報の保存
        /// </summary>
        public void method_Save_PropertyData()
        {
            // Settings are written to disk when position, size or scale is tracked.
            bool Buff_blSave = false;

            // Left and Top are read at save time, so the saved values are wherever the user last
            // left the window, not the values set at start.
            if (bl_UsePosition)
            {
                RM645HC.Properties.Settings.Default.dbPositionX = winOwner.Left;
                RM645HC.Properties.Settings.Default.dbPositionY = winOwner.Top;
                Buff_blSave = true;
            }

            // Height and Width are each saved only if their own flag was set by a size method, so
            // a window that tracked only its height keeps its old saved width.
            if (bl_UseSize)
            {
                if (bl_UseSize_Height) RM645HC.Properties.Settings.Default.dbHeight = winOwner.Height;
                if (bl_UseSize_Width) RM645HC.Properties.Settings.Default.dbWidth = winOwner.Width;
                Buff_blSave = true;
            }
            // db_ScaleValue holds the latest Ctrl-key scale. windowScale_Init already put the
            // starting value into this setting without saving, so this write adds any later
            // changes.
            if (bl_UseScale)
            {
                RM645HC.Properties.Settings.Default.dbScale = db_ScaleValue;
                Buff_blSave = true;
            }

            // Save persists the user settings. All three flags start false, so nothing is written
            // unless a position, size or scale method set one first.
            if (Buff_blSave) RM645HC.Properties.Settings.Default.Save();
        }

        #endregion

        #region ウインドウ位置指定

        /// <summary>
        /// 位置指定
        /// </summary>
        /// <param name="iSelect">選択位置（-1＝保存位置）（0＝画面中央）（1＝左上）</param>
        public void method_Set_WindowPosition(int iSelect)
        {
            double dbDispPosition;
            double dbPosition;
            double dbFormHeight;
            double dbPosition_Win;

            // Only -1 and 1 have their own cases; 0 and every other value centre the window.
            switch (iSelect)
            {
                case -1:    //保存値の代入
                    // Set before the reads, so a later save records the position even if restoring
                    // it fails.
                    bl_UsePosition = true;
                    try  //Topが保存位置から表示可能ならTopを保存位置へ
                    {
                        // The setting is already a double; ToString and TryParse round-trip it,
                        // and if parsing fails Top stays as it was.
                        if (double.TryParse(RM645HC.Properties.Settings.Default.dbPositionY.ToString(), out dbPosition))
                        {
                            dbDispPosition = SystemInformation.WorkingArea.Height;
                            // The saved Top is used only if the window's bottom edge still fits
                            // within the working-area height. For example, a 400-high window saved
                            // at 700 on a 1040-high working area needs 1100, so it goes to 0.
                            if (dbDispPosition >= dbPosition + winOwner.Height)
                            {
                                winOwner.Top = dbPosition;
                            }
                            else
                            {
                                winOwner.Top = 0;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception while reading the setting or setting Top puts the window
                        // at the top edge.
                        winOwner.Top = 0;
                    }

                    try  //Leftが保存位置から表示可能ならLeftを保存位置へ
                    {
                        if (double.TryParse(RM645HC.Properties.Settings.Default.dbPositionX.ToString(), out dbPosition))
                        {
                            dbFormHeight = SystemInformation.WorkingArea.Width;
                            // Same check for the horizontal edge: the saved Left plus the window
                            // width must not exceed the working-area width, otherwise Left becomes
                            // 0.
                            if (dbFormHeight >= dbPosition + winOwner.Width)
                            {
                                winOwner.Left = dbPosition;
                            }
                            else
                            {
                                winOwner.Left = 0;
                            }
                        }
                    }
                    catch
                    {
                        winOwner.Left = 0;
                    }
                    break;
                case 1://左上
                    // Places the window at coordinate (0,0). bl_UsePosition is not set here, so
                    // this position is not saved.
                    winOwner.Top = 0;
                    winOwner.Left = 0;
                    break;
                case 0: //画面中央　0,もしくはその他の指定
                default:
                    // Centres by subtracting half the window height from half the working-area
                    // height: 1040 and 400 give Top = 520 - 200 = 320. This case does not set
                    // bl_UsePosition either.
                    dbDispPosition = SystemInformation.WorkingArea.Height;
                    dbDispPosition = dbDispPosition / 2;
                    dbPosition_Win = winOwner.Height / 2;
                    winOwner.Top = dbDispPosition - dbPosition_Win;

                    // Width example: a 1920-wide working area and a 600-wide window give Left =
                    // 960 - 300 = 660.
                    dbFormHeight = SystemInformation.WorkingArea.Width;
                    dbFormHeight = dbFormHeight / 2;
                    dbPosition = winOwner.Width / 2;
                    winOwner.Left = dbFormHeight - dbPosition;
                    break;
            }
        }

        #endregion

        #region ウインドウサイズ指定

        /// <summary>
        /// サイズ指定
        /// </summary>
        /// <param name="blUseHeight">高さ設定 （True＝保存情報を使用）（False＝SystemInformation情報から取得）</param>
        /// <param name="blSizeWidth">幅設定（True＝保存情報を使用）（False＝SystemInformation情報から取得）</param>
        public void method_Set_WindowSize(bool blUseHeight, bool blUseWidth)
        {
            double dbSize;

            // With true, the saved height is applied and the height flag set, so
            // method_Save_PropertyData writes it back. With false, the height is left as it is and
            // not tracked.
            if (blUseHeight)
            {
                bl_UseSize = true;
                bl_UseSize_Height = blUseHeight;
                try
                {
                    // The saved value replaces Height when it parses. The catch sets the full
                    // working-area height if reading or assigning throws, as for a negative size,
                    // which WPF refuses.
                    if (double.TryParse(RM645HC.Properties.Settings.Default.dbHeight.ToString(), out dbSize))
                    {
                        winOwner.Height = RM645HC.Properties.Settings.Default.dbHeight;
                    }
                }
                catch
                {
                    winOwner.Height = SystemInformation.WorkingArea.Height;
                }
            }

            // Width follows the same pattern: the saved width is applied on success, and the
            // working-area width on an exception.
            if (blUseWidth)
            {
                bl_UseSize = true;
                bl_UseSize_Width = blUseWidth;
                try
                {
                    if (double.TryParse(RM645HC.Properties.Settings.Default.dbHeight.ToString(), out dbSize))
                    {
                        winOwner.Width = RM645HC.Properties.Settings.Default.dbWidth;
                    }
                }
                catch
                {
                    winOwner.Width = SystemInformation.WorkingArea.Width;
                }
            }
        }

        /// <summary>
        /// サイズ指定
        /// </summary>
        /// <param name="blUseHeight">高さ設定</param>
        /// <param name="blSizeWidth">幅設定</param>
        /// <param name="dbSizeHeight">高さ指定値</param>
        /// <param name="dbSizeWidth">幅指定値</param>
        public void method_Set_WindowSize(bool blUseHeight, bool blUseWidth, double dbSizeHeight, double dbSizeWidth)
        {
            // Returns with no change and no flag when the window's ResizeMode is NoResize or
            // CanMinimize.
            if (winOwner.ResizeMode != ResizeMode.CanResize && winOwner.ResizeMode != ResizeMode.CanResizeWithGrip) { return; }

            if (blUseHeight)    //高さ指定
            {
                // A requested height within MinHeight..MaxHeight (inclusive) is used; otherwise
                // the working-area height is. With WPF's defaults of 0 and infinity, any
                // non-negative value passes, while NaN fails both comparisons and also gets the
                // working-area height.
                if (winOwner.MinHeight <= dbSizeHeight && winOwner.MaxHeight >= dbSizeHeight)    //指定範囲内
                {
                    winOwner.Height = dbSizeHeight;
                }
                else
                {
                    winOwner.Height = SystemInformation.WorkingArea.Height;
                }
                // The flag is set even when the fallback height was used, so the fallback is what
                // gets saved.
                bl_UseSize = true;
                bl_UseSize_Height = blUseHeight;
            }
            else
            {
                // Without a height request the window is still set to the full working-area
                // height, and nothing is tracked.
                winOwner.Height = SystemInformation.WorkingArea.Height;
            }
            if (blUseWidth)    //幅指定
            {
                if (winOwner.MinWidth <= dbSizeWidth && winOwner.MaxWidth >= dbSizeWidth)    //指定範囲内
                {
                    winOwner.Width = dbSizeWidth;
                }
                else
                {
                    winOwner.Width = SystemInformation.WorkingArea.Width;
                }
                bl_UseSize = true;
                bl_UseSize_Width = blUseWidth;
            }
            else
            {
                // Same as for height: without a width request the window takes the full
                // working-area width, untracked.
                winOwner.Width = SystemInformation.WorkingArea.Width;
            }
        }

        #endregion

        #region ウィンドウ倍率
        /// <summary>
        /// ディフォルトの倍率（0.05倍刻み　最大200％　最小50％）
        /// </summary>
        /// <param name="grid">Scale対象Grid</param>
        public void method_Init_WindowScale(Grid grid)
        {
            // Takes every limit from the constants (step 0.05, range 0.5 to 2.0), then restores
            // any saved scale.
            ownerGrid = grid;
            db_ScaleBase = SCALE_BASE;
            db_ScaleValue = SCALE_VALUE;
            db_ScaleRate = SCALE_Rate;
            db_ScaleMax = SCALE_Max;
            db_ScaleMin = SCALE_Min;
            windowScale_Init();
        }

        /// <summary>
        /// 倍率の指定
        /// </summary>
        /// <param name="grid">Scale対象Grid</param>
        /// <param name="dbRate">刻み幅</param>
        /// <param name="dbMax">最大倍率</param>
        /// <param name="dbMin">最小倍率</param>
        public void method_Init_WindowScale(Grid grid, double dbRate, double dbMax, double dbMin)
        {
            ownerGrid = grid;
            db_ScaleBase = SCALE_BASE;                  //初期倍率は100%
            db_ScaleValue = SCALE_VALUE;                //現在値は100%で初期化
            //倍率比率
            if (dbRate >= 1.0)
            {
                // A step of 1.0 or more is replaced by 0.05; smaller steps, such as 0.1, are kept
                // as given.
                db_ScaleRate = SCALE_Rate;
            }
            else
            {
                db_ScaleRate = dbRate;
            }
            //最小倍率
            if (dbMin > 1.0 || dbMin <= 0.0)
            {
                // The minimum must lie in (0, 1.0]; zero, negatives or values above 1.0 fall back
                // to 0.5, so 100% is never below the minimum.
                db_ScaleMin = SCALE_Min;
            }
            else
            {
                db_ScaleMin = dbMin;
            }

            //最大倍率
            if (dbMax < db_ScaleMin)
            {
                // The maximum is checked against the minimum just chosen: below it, or below 1.0,
                // means 2.0 is used. For example, dbMin 0.8 and dbMax 0.9 give the range 0.8 to
                // 2.0, while dbMax 3.0 is kept.
                db_ScaleMax = SCALE_Max;
            }
            else if (dbMax < 1.0)
            {
                db_ScaleMax = SCALE_Max;
            }
            else
            {
                db_ScaleMax = dbMax;
            }

            // Called last, so the saved scale is checked against the limits just chosen.
            windowScale_Init();
        }

        /// <summary>
        /// 倍率の制御
        /// </summary>
        /// <param name="KeyArgs">Windowsのキーボード情報</param>
        public void method_Exec_WindowScale(System.Windows.Input.KeyEventArgs keyEvent)
        {
            // ownerGrid is null until method_Init_WindowScale has run, so the transform assignment
            // needs that call first. LayoutTransform scales during layout, so the grid's parent
            // reserves room for the scaled size.
            if (method_Change_WindowScale(keyEvent))
            {
                // The transform is rebuilt on every Ctrl+Up, Down or Home press, including one
                // that leaves the value unchanged at a limit.
                ownerGrid.LayoutTransform = new ScaleTransform(db_ScaleValue, db_ScaleValue);
            }
        }

        /// <summary>
        /// 倍率の参照
        /// </summary>
        public double method_Get_WindowScale()
        {
            return db_ScaleValue;
        }


        /// <summary>
        /// 倍率の制御
        /// </summary>
        /// <param name="KeyArgs">Windowsのキーボード情報</param>
        public bool method_Change_WindowScale(System.Windows.Input.KeyEventArgs keyEvent)
        {
            // Only Ctrl with Up, Down or Home is marked handled and reported as a change; other
            // Ctrl shortcuts pass on to the window's other handlers.
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
            {
                // Up adds one step while below the maximum and Down subtracts one while above the
                // minimum; at a limit the value is set to that limit. With the defaults, 1.0 and
                // three Ctrl+Down presses give about 0.85.
                switch (keyEvent.Key)
                {
                    case Key.Up:    //拡大
                        if (db_ScaleValue < db_ScaleMax)
                        {
                            db_ScaleValue = db_ScaleValue + db_ScaleRate;
                        }
                        else
                        {
                            db_ScaleValue = db_ScaleMax;
                        }
                        
                        break;
                    case Key.Down:  //縮小
                        if (db_ScaleValue > db_ScaleMin)
                        {
                            db_ScaleValue = db_ScaleValue - db_ScaleRate;
                        }
                        else
                        {
                            db_ScaleValue = db_ScaleMin;
                        }
                        break;
                    case Key.Home:  //復元　100%に戻す
                        // Returns to db_ScaleBase, which both init overloads set to 1.0.
                        db_ScaleValue = db_ScaleBase;
                        break;
                    default:
                        return false;
                }
                // Handled marks the key as consumed, so later handlers on the route that skip
                // handled events do not act on the same Ctrl+Up, Down or Home.
                keyEvent.Handled = true;
                return true;
            }
            // Without Ctrl held, no key changes the scale.
            return false;
        }
        #endregion

        /// <summary>
        /// Scale設定　初期化
        /// </summary>
        private void windowScale_Init()
        {
            // Marks scale as tracked before anything can fail, so method_Save_PropertyData stores
            // it even after a fallback.
            bl_UseScale = true;
            try
            {
                double Buff_dbScaleDefault;
                // The saved scale is kept only if it lies between the current min and max. For
                // example, a saved 2.5 with max 2.0 resets to 1.0 rather than being clamped to
                // 2.0.
                if (double.TryParse(RM645HC.Properties.Settings.Default.dbScale.ToString(), out Buff_dbScaleDefault))
                {
                    db_ScaleValue = RM645HC.Properties.Settings.Default.dbScale;
                    if (db_ScaleValue > db_ScaleMax || db_ScaleValue < db_ScaleMin)
                    {
                        db_ScaleValue = db_ScaleBase;
                    }
                    // The transform is applied only on this success path; the catch just resets
                    // the value.
                    ownerGrid.LayoutTransform = new ScaleTransform(db_ScaleValue, db_ScaleValue);
                }
            }
            catch
            {
                db_ScaleValue = db_ScaleBase;
            }
            finally
            {
                // Writes the chosen value back to the in-memory settings on every path. Save is
                // not called here, so the value reaches disk only through
                // method_Save_PropertyData.
                RM645HC.Properties.Settings.Default.dbScale = db_ScaleValue;
            }
        }

        /// <summary>
        /// 文字列値を符号なし8ビット整数で返す
        /// </summary>
        /// <param name="strData">文字列</param>
        /// <returns>8ビット符号なし整数</returns>
        public byte method_Convert_StringToU8(string strData)
        {
            // Parses hex text; Convert_StringToU8 clamps large values to 255 and returns 0 for
            // text it cannot parse.
            return Convert_StringToU8(strData);
        }
        /// <summary>
        /// 文字列値を符号なし16ビット整数で返す
        /// </summary>
        /// <param name="strData">文字列</param>
        /// <returns>16ビット符号なし整数</returns>
        public ushort method_Convert_StringToU16(string strData)
        {
            return Convert_StringToU16(strData);
        }
        /// <summary>
        /// 文字列値を符号なし32ビット整数で返す
        /// </summary>
        /// <param name="strData">文字列</param>
        /// <returns>32ビット符号なし整数</returns>
        public ulong method_Convert_StringToU32(string strData)
        {
            return Convert_StringToU32(strData);
        }
        /// <summary>
        /// 文字列変換Self 単精度実数
        /// </summary>
        /// <param name="fBuff">単精度実数</param>
        /// <returns>文字列（Hex表示）</returns>
        public string method_Convert_FloatToString(float fBuff)
        {
            // The float is stored into f_Data of a UNI_DATA value, and ui_Data is handed to the
            // 32-bit formatter, giving eight hex characters.
            UNI_DATA enumBuff;
            enumBuff = new UNI_DATA();
            enumBuff.f_Data = fBuff;
            return method_Convert_U32ToString(enumBuff.ui_Data);
        }
        /// <summary>
        /// 文字列変換Self
        /// </summary>
        /// <param name="ulBuff">符号なしの64ビット整数</param>
        /// <returns>文字列（Hex表示）</returns>
        public string method_Convert_U32ToString(ulong ulBuff)
        {
            // GetBytes yields the ulong's eight bytes in machine order, and on a little-endian
            // machine index 0 is the lowest byte. Indexes 3 down to 0 are written, so only the low
            // 32 bits appear, most significant first: 0x1234ABCD gives "1234ABCD" and 0x100000005
            // gives "00000005".
            byte[] BuffUint = BitConverter.GetBytes(ulBuff);
            byte[] BuffByte = new byte[8];
            int iStart = 0;

            iStart = Convert_ByteToAscii2(BuffByte, BuffUint[3], iStart);
            iStart = Convert_ByteToAscii2(BuffByte, BuffUint[2], iStart);
            iStart = Convert_ByteToAscii2(BuffByte, BuffUint[1], iStart);
            iStart = Convert_ByteToAscii2(BuffByte, BuffUint[0], iStart);

            StringBuilder Buff_StringBuilder = new StringBuilder();
            // Each buffer byte is an ASCII code; the ToString and int.Parse round trip yields the
            // same number, which is cast to its char.
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[0].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[1].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[2].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[3].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[4].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[5].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[6].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[7].ToString()));
            return Buff_StringBuilder.ToString();
        }
        /// <summary>
        /// 文字列変換Self
        /// </summary>
        /// <param name="usBuff">符号なしの16ビット整数</param>
        /// <returns>文字列（Hex表示）</returns>
        public string method_Convert_U16ToString(ushort usBuff)
        {
            // Bytes 1 then 0 give four hex digits, high byte first on a little-endian machine:
            // 0x0A3F gives "0A3F".
            byte[] BuffUint = BitConverter.GetBytes(usBuff);
            byte[] BuffByte = new byte[4];
            int iStart = 0;

            iStart = Convert_ByteToAscii2(BuffByte, BuffUint[1], iStart);
            iStart = Convert_ByteToAscii2(BuffByte, BuffUint[0], iStart);

            StringBuilder Buff_StringBuilder = new StringBuilder();
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[0].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[1].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[2].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[3].ToString()));
            return Buff_StringBuilder.ToString();
        }
        /// <summary>
        /// 文字列変換Self
        /// </summary>
        /// <param name="bData">符号なしの8ビット整数</param>
        /// <returns>文字列（Hex表示）</returns>
        public string method_Convert_U8ToString(byte bData)
        {
            // Widening to short gives two bytes; on a little-endian machine byte 0 is the value
            // itself, so 0x0F gives "0F" and 255 gives "FF".
            byte[] BuffUint = BitConverter.GetBytes((short)bData);
            byte[] BuffByte = new byte[2];
            int iStart = 0;

            iStart = Convert_ByteToAscii2(BuffByte, BuffUint[0], iStart);

            StringBuilder Buff_StringBuilder = new StringBuilder();
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[0].ToString()));
            Buff_StringBuilder.Append((char)int.Parse(BuffByte[1].ToString()));
            return Buff_StringBuilder.ToString();
        }
        /// <summary>
        /// 符号なし8ビットの整数返す
        /// </summary>
        /// <param name="bMsg">byte配列</param>
        /// <param name="iStart">配列の取得位置</param>
        /// <returns>8ビット符号なし整数</returns>
        public byte method_Convert_StringToU8(byte[] bMsg, int iStart)
        {
            // Reads exactly two ASCII bytes from iStart. GetString throws
            // ArgumentOutOfRangeException if bMsg has fewer than iStart + 2 bytes, and bytes above
            // 127 decode as '?', which makes the parse fail and return 0.
            return Convert_StringToU8(System.Text.Encoding.ASCII.GetString(bMsg, iStart, 2));
        }
        /// <summary>
        /// 符号なし16ビットの整数返す
        /// </summary>
        /// <param name="bMsg">byte配列</param>
        /// <param name="iStart">配列の取得位置</param>
        /// <returns>16ビット符号なし整数</returns>
        public ushort method_Convert_StringToU16(byte[] bMsg, int iStart)
        {
            // Four hex digits can be at most 0xFFFF, so the 65535 clamp is never reached from this
            // overload.
            return Convert_StringToU16(System.Text.Encoding.ASCII.GetString(bMsg, iStart, 4));
        }
        /// <summary>
        /// 符号なし32ビットの整数返す
        /// </summary>
        /// <param name="bMsg">byte配列</param>
        /// <param name="iStart">配列の取得位置</param>
        /// <returns>32ビット符号なし整数</returns>
        public ulong method_Convert_StringToU32(byte[] bMsg, int iStart)
        {
            // Eight hex digits, so the result is at most 0xFFFFFFFF.
            return Convert_StringToU32(System.Text.Encoding.ASCII.GetString(bMsg, iStart, 8));
        }
        /// <summary>
        /// 文字列値を符号なし 8ビット整数で返す
        /// </summary>
        /// <param name="strData">文字列（Hex表記）</param>
        /// <returns>8ビット符号なし整数</returns>
        private byte Convert_StringToU8(string strData)
        {
            ulong Buff_ulBuff;
            byte Buff_bBuff;
            // AllowHexSpecifier accepts only hex digits, with no 0x prefix, sign or surrounding
            // spaces. "1A" gives 26, "1ff" gives 511 and is clamped to 255, and "", null or "0x1A"
            // give 0.
            if (ulong.TryParse(strData, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.NumberFormatInfo.CurrentInfo, out Buff_ulBuff))
            {
                if (Buff_ulBuff > 255)
                {
                    Buff_bBuff = 255;
                }
                else
                {
                    Buff_bBuff = (byte)Buff_ulBuff;
                }
            }
            else
            {
                Buff_bBuff = 0;
            }
            return Buff_bBuff;
        }
        /// <summary>
        /// 文字列値を符号なし 16ビット整数で返す
        /// </summary>
        /// <param name="strData">文字列（Hex表記）</param>
        /// <returns>16ビット符号なし整数</returns>
        private ushort Convert_StringToU16(string strData)
        {
            ulong Buff_ulBuff;
            ushort Buff_usBuff;
            //strBaffからusShortに変換
            if (ulong.TryParse(strData, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.NumberFormatInfo.CurrentInfo, out Buff_ulBuff))
            {
                // Values above 65535 clamp to 65535: hex "12345" is 74565 and returns 65535.
                if (Buff_ulBuff > 65535)
                {
                    Buff_usBuff = 65535;
                }
                else
                {
                    Buff_usBuff = (ushort)Buff_ulBuff;
                }
            }
            else
            {
                Buff_usBuff = 0;
            }
            return Buff_usBuff;
        }
        /// <summary>
        /// 文字列値を符号なし 32ビット整数で返す
        /// </summary>
        /// <param name="strData">文字列（Hex表記）</param>
        /// <returns>32ビット符号なし整数</returns>
        private ulong Convert_StringToU32(string strData)
        {
            ulong Buff_ulBuff;
            //strBaffからusShortに変換
            if (!ulong.TryParse(strData, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.NumberFormatInfo.CurrentInfo, out Buff_ulBuff))
            {
                // Only a failed parse gives 0, and no 32-bit clamp is applied: "1FFFFFFFF" returns
                // 8589934591, while text with more than 16 significant hex digits overflows ulong
                // and returns 0.
                Buff_ulBuff = 0;
            }
            return Buff_ulBuff;
        }
        /// <summary>
        /// 8ビットのデータを2進数の文字でstr配列へ代入する
        /// </summary>
        /// <param name="bMsg">目的の配列</param>
        /// <param name="bData">目的の文字</param>
        /// <param name="iNumber">配列が配置される位置</param>
        /// <returns>次のbyte配列値へ</returns>
        private int Convert_ByteToAscii2(byte[] bMsg, byte bData, int iNumber)
        {
            byte[] bBuff = new byte[2];
            //上位4ビットを抽出
            bBuff[0] = (byte)(bData >> 4);
            //下位4ビットを抽出
            bBuff[1] = (byte)(bData & 0x0F);
            // Each nibble 0–9 gets +48 ('0'–'9') and 10–15 gets +55 ('A'–'F'), so the output is
            // uppercase. For 0x3C, 3 becomes 51 ('3') and 12 becomes 67 ('C').
            for (int i = 0; i < 2; i++)
            {
                if (bBuff[i] < 10)
                {
                    bBuff[i] = (byte)(bBuff[i] + 48);
                }
                else
                {
                    bBuff[i] = (byte)(bBuff[i] + 55);
                }
                // Writes to bMsg[iNumber] and bMsg[iNumber+1], so the caller's buffer needs that
                // room; the returned iNumber+2 chains the next call.
                bMsg[iNumber++] = bBuff[i];     //文字列作成
            }
            return iNumber;
        }
    }

}
