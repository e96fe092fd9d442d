/*
 * Wraps one WPF owner window with helpers for it: a background colour choice, a check of the
 * user's domain name, placement and sizing from saved application settings or fixed rules,
 * keyboard zoom of a Grid through a LayoutTransform, and conversion between numbers and uppercase
 * hexadecimal ASCII text. The constructor keeps the owner and reads the executing assembly's
 * version, title, product and description for the read-only properties. method_Set_WindowPosition,
 * both method_Set_WindowSize overloads and method_Init_WindowScale apply saved values and set the
 * bl_Use flags. method_Save_PropertyData checks those flags to decide what to write back, so those
 * calls must come before saving. method_Init_WindowScale must also run before
 * method_Exec_WindowScale, which uses the Grid and the limits it stores.
 */
using System;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Media;
using System.Windows.Input;
using System.ComponentModel;

namespace WpfUcl_GARRETRA
{
    /// <summary>
    /// Every window method reads or writes winOwner, so the window given to the constructor must be
    /// non-null for them to work; the flag and zoom fields start as false and 0 until the set and
    /// init methods run.
    /// </summary>
    public class Class_GARRETRA
    {
        #region Define

        /// <summary>
        /// Zoom defaults: SCALE_BASE is the factor Ctrl+Home returns to, SCALE_VALUE the start and
        /// fallback factor, SCALE_Rate the step per key press, and SCALE_Max and SCALE_Min the
        /// limits used when the caller's limits are rejected.
        /// </summary>
        internal const double SCALE_BASE = 1.0;
        internal const double SCALE_VALUE = 1.0;
        internal const double SCALE_Rate = 0.05;
        internal const double SCALE_Max = 2.0;
        internal const double SCALE_Min = 0.5;

        #endregion

        #region Enum

        /// <summary>配色</summary>
        public enum COLOR_BACKGROUND
        {
            /// <summary>標準</summary>
            標準,
            /// <summary>黒</summary>
            ExpressionDark
        }
        /// <summary>画面起動位置</summary>
        public enum WINDOW_POSITION
        {
            /// <summary>位置指定</summary>
            位置指定 = -1,
            /// <summary>画面中央</summary>
            画面中央 = 0,
            /// <summary>画面左上</summary>
            画面左上
        }

        #endregion

        #region Property

        /// <summary>Version情報</summary>
        [Browsable(false)]
        [Description("Version情報")]
        public string property_Version
        {
            get { return (strVersion); }
        }
        /// <summary>タイトル名</summary>
        [Browsable(false)]
        [Description("タイトル名")]
        public string property_Title
        {
            get { return (strTitle); }
        }
        /// <summary>プロダクト名</summary>
        [Browsable(false)]
        [Description("プロダクト名")]
        public string property_Product
        {
            get { return (strProduct); }
        }
        /// <summary>作成者</summary>
        [Browsable(false)]
        [Description("作成者")]
        public string property_Description
        {
            get { return (strDescription); }
        }

        #endregion

        #region Instance

        /// <summary>オーナー Window</summary>
        private System.Windows.Window winOwner;
        /// <summary>オーナー Grid</summary>
        private System.Windows.Controls.Grid ownerGrid;

        /// <summary>プロパティの保存場所：座標の利用状態</summary>
        private bool bl_UsePosition;
        /// <summary>プロパティの保存場所：サイズの利用状態</summary>
        private bool bl_UseSize;
        /// <summary>プロパティの保存場所：高さの利用状態</summary>
        private bool bl_UseSize_Height;
        /// <summary>プロパティの保存場所：横幅の利用状態</summary>
        private bool bl_UseSize_Width;
        /// <summary>プロパティの保存場所：拡大率の利用状態</summary>
        private bool bl_UseScale;
        
        /// <summary>プロパティの保存場所：拡大率(基準：logo(X))</summary>
        private double db_ScaleBase;
        /// <summary>プロパティの保存場所：拡大率(現状：logo(X))</summary>
        private double db_ScaleValue;
        /// <summary>プロパティの保存場所：拡大率の割合(基準：logo(X))</summary>
        private double db_ScaleRate;
        /// <summary>プロパティの保存場所：拡大率の最大値(基準：logo(X))</summary>
        private double db_ScaleMax;
        /// <summary>プロパティの保存場所：拡大率の最小値(基準：logo(X))</summary>
        private double db_ScaleMin;

        /// <summary>プロパティの保存場所：Version情報</summary>
        private string strVersion;
        /// <summary>プロパティの保存場所：タイトル名</summary>
        private string strTitle;
        /// <summary>プロパティの保存場所：プロダクト名</summary>
        private string strProduct;
        /// <summary>プロパティの保存場所：作成者</summary>
        private string strDescription;

        #endregion

        #region Constructor
        
        /// <summary>コンストラクタ</summary>
        public Class_GARRETRA(System.Windows.Window tempOwner)
        {
            //オーナー情報 取得・確保
            winOwner = tempOwner;
            //Version情報 取得・確保
            FileVersionInfo WinInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // The version shown is the product version stored in the version resource of the
            // assembly file at Location.
            strVersion = WinInfo.ProductVersion;
            //AssemblyTitle 取得・確保(Title)
            AssemblyTitleAttribute assemblyTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
            // GetCustomAttribute returns null when the assembly carries no such attribute, and
            // reading .Title on null then throws, so construction fails; the product and
            // description lookups below behave the same way.
            strTitle = assemblyTitle.Title;
            //AssemblyProduct 取得・確保(Product)
            AssemblyProductAttribute assemblyProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
            strProduct = assemblyProduct.Product;
            //AssemblyDescription 取得・確保(Description)
            AssemblyDescriptionAttribute assemblyDescription = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));
            strDescription = assemblyDescription.Description;

        }

        #endregion
        
        #region Select background of Window
        
        /// <summary>背景選択</summary>
        public void method_SetColor_Background(COLOR_BACKGROUND bG_Color)
        {
            // Only ExpressionDark sets a brush; 標準 and any other number cast to the enum take the
            // else branch.
            if (bG_Color == COLOR_BACKGROUND.ExpressionDark)
            {
                SolidColorBrush brush = new SolidColorBrush();
                // Opaque dark grey: alpha 255 with red, green and blue all 33.
                brush.Color = Color.FromArgb(255, 33, 33, 33);
                winOwner.Background = brush;
            }
            else
            {
                // ClearValue removes the local value instead of setting a colour, so a background
                // from a style or the theme applies again.
                winOwner.ClearValue(System.Windows.Controls.Control.BackgroundProperty);
            }
        }

        #endregion

        #region Check Domain

        /// <summary>ドメインチェック</summary>
        public bool method_Check_GarretraDomain()
        {
            // Compares the current user's domain name, as reported by Windows Forms, with one
            // fixed name; string == is ordinal and case-sensitive, so the same name in other
            // letter case gives false.
            if (System.Windows.Forms.SystemInformation.UserDomainName == "TALNENEX")
            {
                return true;
            }
            return false;
        }

        #endregion
        
        #region Window Property Color

        /// <summary>ウィンドウの表示位置(座標)を保存</summary>
        public void method_Save_PropertyData()
        {
            // Settings are saved when position, size or zoom is in use.
            bool Flag = false;

            // bl_UsePosition is set only by method_Set_WindowPosition with the 位置指定 choice, so
            // centred or top-left windows never record their coordinates.
            if (bl_UsePosition)
            {
                Properties.Settings.Default.dbPositionX = winOwner.Left;
                Properties.Settings.Default.dbPositionY = winOwner.Top;
                Flag = true;
            }

            // bl_UseSize is set by either method_Set_WindowSize overload; the height and width
            // flags then choose which value is stored, so a window that restored only its height
            // leaves the saved width as it was.
            if (bl_UseSize)
            {
                if (bl_UseSize_Height)
                {
                    Properties.Settings.Default.dbHeight = winOwner.Height;
                }
                if (bl_UseSize_Width)
                {
                    Properties.Settings.Default.dbWidth = winOwner.Width;
                }
                Flag = true;
            }

            // bl_UseScale is set by windowScale_Init, so the zoom factor is stored only after one
            // of the method_Init_WindowScale overloads has run.
            if (bl_UseScale)
            {
                Properties.Settings.Default.dbScale = db_ScaleValue;
                Flag = true;
            }

            // Save is called once for all changes, and not at all when no feature is in use.
            if (Flag == true)
            {
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>ウィンドウの表示位置(座標)に利用するプロパティを登録し、適用する</summary>
        /// <param name="iSelect">選択：WINDOW_POSITION(enum)</param>
        /// <remarks>※(-1)位置指定((引数なし)表示された位置)、(0)画面中央、(1)画面左上</remarks>
        public void method_Set_WindowPosition(int iSelect)
        {
            double TemlHeight, TemlWidth;
            double TemlBase, TemlTD;

            // iSelect is a plain int, so any number other than -1 and 1 reaches the centring
            // branch through default.
            switch (iSelect)
            {
                //位置指定
                case (int)WINDOW_POSITION.位置指定:
                    // Marks the position as in use so that method_Save_PropertyData stores Left
                    // and Top later.
                    bl_UsePosition = true;
                    /* 縦方向の指定 */
                    try
                    {
                        double DataBase = Properties.Settings.Default.dbPositionY;
                        // The stored double is formatted and parsed back; only when that parse
                        // succeeds is Top changed, otherwise it keeps its current value.
                        if (double.TryParse(DataBase.ToString(), out TemlBase))
                        {
                            TemlHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;
                            // The saved top is used only when the whole window height fits below
                            // it in the primary screen's working area; e.g. a working area 1040
                            // high, a window 600 high and a saved Top of 500 give 1100 > 1040, so
                            // the window goes to 0.
                            if (TemlHeight >= (TemlBase + winOwner.Height))
                            {
                                winOwner.Top = TemlBase; // プロパティデータを利用
                            }
                            else
                            {
                                winOwner.Top = 0; // 画面最上部に配置
                            }
                        }
                    }
                    catch { winOwner.Top = 0; } // プロパティデータのエラー時 - 画面最上部に配置
                    /* 横方向の指定 */
                    try
                    {
                        double DataBase = Properties.Settings.Default.dbPositionX;
                        if (double.TryParse(DataBase.ToString(), out TemlTD))
                        {
                            TemlWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                            // Same rule across: the saved Left is kept only when Left plus the
                            // window width stays within the working-area width.
                            if (TemlWidth >= (TemlTD + winOwner.Width))
                            {
                                winOwner.Left = TemlTD; // プロパティデータを利用
                            }
                            else
                            {
                                winOwner.Left = 0; // 画面左端に配置
                            }
                        }
                    }
                    catch { winOwner.Left = 0; } // プロパティデータのエラー時 - 画面左端に配置
                    break;
                //画面最上部
                case (int)WINDOW_POSITION.画面左上:
                    // Puts the window at the working area's origin without setting the position
                    // flag, so nothing is saved for it.
                    winOwner.Top = 0;
                    winOwner.Left = 0;
                    break;
                //画面中央
                case (int)WINDOW_POSITION.画面中央:
                // Centring subtracts half the window size from half the working area; e.g. a
                // working area 1920 wide and a window 800 wide give Left = 960 - 400 = 560.
                default:
                    TemlHeight = System.Windows.Forms.SystemInformation.WorkingArea.Height;
                    TemlHeight /= 2;
                    TemlBase = winOwner.Height / 2;
                    winOwner.Top = TemlHeight - TemlBase;
                    TemlWidth = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                    TemlWidth /= 2;
                    TemlTD = winOwner.Width / 2;
                    winOwner.Left = TemlWidth - TemlTD;
                    break;
            }
        }
        /// <summary>ウィンドウのサイズに利用するプロパティを登録し、適用する</summary>
        /// <param name="blUseHeight">ウィンドウの高さ：利用の有無</param>
        /// <param name="blUseWidth">ウィンドウの横幅：利用の有無</param>
        /// <remarks>※WindowStateが最大起動時にブロック</remarks>
        public void method_Set_WindowSize(bool blUseHeight, bool blUseWidth)
        {
            // Restoring the height sets bl_UseSize and bl_UseSize_Height so the height is saved
            // again later; a false argument leaves any flag set by an earlier call unchanged.
            if (blUseHeight)
            {
                bl_UseSize = true;
                bl_UseSize_Height = blUseHeight;

                double TemlBase;
                double DataBase;
                string DataLoad;
                try
                {
                    DataBase = Properties.Settings.Default.dbHeight;
                    DataLoad = DataBase.ToString();
                    // On a successful round-trip parse the stored height is applied as is, with no
                    // check against MinHeight, MaxHeight or the screen.
                    if (double.TryParse(DataLoad, out TemlBase))
                    {
                        winOwner.Height = Properties.Settings.Default.dbHeight;
                    }
                }
                catch // エラー時
                {
                    // If reading the setting throws, the window takes the full working-area height
                    // instead.
                    winOwner.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height;
                }
            }

            // Width follows the same steps as height, setting bl_UseSize and bl_UseSize_Width.
            if (blUseWidth)
            {
                bl_UseSize = true;
                bl_UseSize_Width = blUseWidth;

                double TemlTD;
                double DataTD;
                string DataLoad;
                try
                {
                    DataTD = Properties.Settings.Default.dbHeight;
                    DataLoad = DataTD.ToString();
                    if (double.TryParse(DataLoad, out TemlTD))
                    {
                        // The value applied to Width is the saved dbWidth.
                        winOwner.Width = Properties.Settings.Default.dbWidth;
                    }
                }
                catch // エラー時
                {
                    winOwner.Width = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                }
            }
        }
        /// <summary>ウィンドウのサイズを指定サイズに設定する</summary>
        /// <param name="blUseHeight">ウィンドウの高さ：適用の有無</param>
        /// <param name="blUseWidth">ウィンドウの横幅：適用の有無</param>
        /// <param name="dbSizeHeight">ウィンドウの高さ：指定サイズ(MinHeight ～ MaxHeight)</param>
        /// <param name="dbSizeWidth">ウィンドウの横幅：指定サイズ(MinWidth ～ MaxWidth)</param>
        /// <remarks>※WindowStateが最大起動時にブロック、リサイズ不許可時にブロック</remarks>
        public void method_Set_WindowSize(bool blUseHeight, bool blUseWidth, double dbSizeHeight, double dbSizeWidth)
        {
            //リサイズの不許可はアプリケーション画面起動で少し変な挙動をする(最大化ボタン操作で起動画面の大きさの表示)ためブロック
            if (winOwner.ResizeMode != System.Windows.ResizeMode.CanResize && winOwner.ResizeMode != System.Windows.ResizeMode.CanResizeWithGrip)
            {
                // Returning here leaves all flags untouched, so with NoResize or CanMinimize
                // nothing is applied now or saved later.
                return;
            }

            if (blUseHeight) //縦方向サイズ指定時
            {
                // A requested height is used only when it lies within MinHeight..MaxHeight
                // inclusive; e.g. with MinHeight 300, a request of 200 gives the full working-area
                // height instead.
                if (winOwner.MinHeight <= dbSizeHeight && winOwner.MaxHeight >= dbSizeHeight) //有効サイズチェック(最大サイズ)
                {
                    winOwner.Height = dbSizeHeight; //サイズ指定 : 指定通りのサイズに表示
                }
                else
                {
                    winOwner.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height; //(デフォルト)画面最大
                }
                // The flags are set even when the fallback height was applied, so that fallback
                // height is what method_Save_PropertyData stores.
                bl_UseSize = true;
                bl_UseSize_Height = blUseHeight;
            }
            else
            {
                // When height is not requested the window still takes the full working-area
                // height, and the height flag keeps its earlier value.
                winOwner.Height = System.Windows.Forms.SystemInformation.WorkingArea.Height; //(デフォルト)画面最大
            }

            if (blUseWidth) //横方向サイズ指定時
            {
                if (winOwner.MinWidth <= dbSizeWidth && winOwner.MaxWidth >= dbSizeWidth)
                {
                    // Same inclusive MinWidth..MaxWidth check as for height.
                    winOwner.Width = dbSizeWidth;
                }
                else
                {
                    winOwner.Width = System.Windows.Forms.SystemInformation.WorkingArea.Width;
                }
                bl_UseSize = true;
                bl_UseSize_Width = blUseWidth;
            }
            else
            {
                winOwner.Width = System.Windows.Forms.SystemInformation.WorkingArea.Width;
            }
        }

        /// <summary>ウィンドウの拡縮を設定</summary>
        /// <param name="grid">拡縮適用フィールド(Grid)</param>
        /// <param name="dbRate">割合</param>
        /// <param name="dbMax">上限</param>
        /// <param name="dbMin">下限</param>
        /// <remarks>※拡大率(logo(X))</remarks>
        public void method_Init_WindowScale(System.Windows.Controls.Grid grid, double dbRate, double dbMax, double dbMin)
        {
            // Stores the Grid that receives the zoom transform; windowScale_Init and
            // method_Exec_WindowScale both use it.
            ownerGrid = grid;
            db_ScaleBase = Class_GARRETRA.SCALE_BASE;
            db_ScaleValue = Class_GARRETRA.SCALE_VALUE;

            //変化割合(Rate)
            if (dbRate >= 1.0)
            {
                // A rate of 1.0 or more is replaced by SCALE_Rate; smaller values, including zero
                // and negatives, are kept as given.
                db_ScaleRate = Class_GARRETRA.SCALE_Rate;
            }
            else
            {
                db_ScaleRate = dbRate;
            }

            //拡縮の最小値(Min)
            if (dbMin > 1.0 || dbMin <= 0)
            {
                // A minimum above 1.0 or not positive falls back to 0.5, so the kept minimum lies
                // in (0, 1].
                db_ScaleMin = Class_GARRETRA.SCALE_Min;
            }
            else
            {
                db_ScaleMin = dbMin;
            }

            //拡縮の最大値(Max)
            if(dbMax < db_ScaleMin)
            {
                // The maximum must be at least the minimum already chosen and at least 1,
                // otherwise 2.0 is used; e.g. dbMax 0.8 with dbMin 0.5 passes the first test,
                // fails the second and becomes 2.0.
                db_ScaleMax = Class_GARRETRA.SCALE_Max;
            }
            else if (dbMax < 1)
            {
                db_ScaleMax = Class_GARRETRA.SCALE_Max;
            }
            else
            {
                db_ScaleMax = dbMax;
            }
            // Runs last because windowScale_Init checks the saved factor against the limits set
            // above.
            windowScale_Init();
        }

        /// <summary>ウィンドウの拡縮を設定(初期条件とする場合)</summary>
        /// <param name="grid">拡縮適用フィールド(Grid)</param>
        /// <remarks>初期条件：割合(0.05)、上限(2.00)、下限(0.50)、拡大率(1)</remarks>
        public void method_Init_WindowScale(System.Windows.Controls.Grid grid)
        {
            ownerGrid = grid;
            db_ScaleBase = Class_GARRETRA.SCALE_BASE;
            db_ScaleValue = Class_GARRETRA.SCALE_VALUE;
            db_ScaleRate = Class_GARRETRA.SCALE_Rate;
            db_ScaleMax = Class_GARRETRA.SCALE_Max;
            db_ScaleMin = Class_GARRETRA.SCALE_Min;
            // Same restore step as the other overload, with limits 0.5 to 2.0 and a step of 0.05.
            windowScale_Init();
        }

        /// <summary>ウィンドウの拡縮を設定(方法-キーボード)</summary>
        /// <param name="keyEvent">ウィンドウキーイベント</param>
        public void method_Exec_WindowScale(System.Windows.Input.KeyEventArgs keyEvent)
        {
            // The Grid transform is rebuilt only when a zoom key changed the value; if neither
            // init overload ran, ownerGrid is null and a recognised key makes this throw.
            if (method_Change_WindowScale(keyEvent))
            {
                // LayoutTransform, unlike RenderTransform, is applied before layout, so
                // surrounding elements and scroll areas follow the scaled size.
                ownerGrid.LayoutTransform = new ScaleTransform(db_ScaleValue, db_ScaleValue);
            }
        }

        #endregion

        #region Property

        /// <summary>プロパティ用の拡縮値を取得</summary>
        /// <returns>拡縮値 テキストボックス表記用</returns>
        public double method_Get_WindowScale()
        {
            // Returns the current factor, e.g. about 1.1 after two Ctrl+Up presses from 1.0 with a
            // 0.05 step.
            return db_ScaleValue;
        }

        /// <summary>拡縮の変化状況を取得</summary>
        /// <param name="keyEvent">ウィンドウキーイベント</param>
        /// <returns>true : 変化有り, false : 変化無し</returns>
        public bool method_Change_WindowScale(System.Windows.Input.KeyEventArgs keyEvent)
        {
            // 拡大率 増減アクション：(Ctrlキー or LeafCtrlキー or RightCtrlキー) + (上下 or Homeキー)
            if ((Keyboard.Modifiers & (ModifierKeys.Control)) > 0)
            {
                // Only the Control bit of the modifiers is tested, so Shift or Alt may be held
                // too; any key other than Up, Down or Home returns false without marking the event
                // handled, so it keeps routing.
                switch (keyEvent.Key)
                {
                    case Key.Up:    // 拡大
                        // The factor steps up by db_ScaleRate while below db_ScaleMax; a press
                        // once it is at or past the limit sets it to db_ScaleMax.
                        if (db_ScaleValue < db_ScaleMax)
                        {
                            db_ScaleValue = db_ScaleValue + db_ScaleRate;
                        }
                        else
                        {
                            db_ScaleValue = db_ScaleMax;
                        }
                        break;
                    case Key.Down: // 縮小
                        // Mirror of the Up case: the factor steps down while above db_ScaleMin and
                        // is set to db_ScaleMin once at or below it.
                        if (db_ScaleValue > db_ScaleMin)
                        {
                            db_ScaleValue = db_ScaleValue - db_ScaleRate;
                        }
                        else
                        {
                            db_ScaleValue = db_ScaleMin;
                        }
                        break;
                    case Key.Home:  // 拡大率リセット
                        // Home returns to db_ScaleBase, which both init overloads set to 1.0
                        // whatever the limits.
                        db_ScaleValue = db_ScaleBase;
                        break;
                    default:
                        return (false);
                }
                // Handled stops further routing, so the same Up, Down or Home press does not also
                // move focus or scroll.
                keyEvent.Handled = true; // キー操作を通知
                return (true);
            }
            return (false);
        }

        #endregion

        #region asc_to_u


        /// <summary>U32：データをASCIIで2桁ずつアスキーコード化の文字列として表示(int型 or FIFOコードで使用)</summary>
        /// <param name="ulBuff">変換に利用する読込データ</param>
        /// <returns>(型)string : "00000000" 文字列で返信</returns>
        public string method_Convert_U32ToString(ulong ulBuff)
        {
            // GetBytes uses the machine's byte order; on little-endian machines index 0 is the
            // lowest byte, so reading indexes 3 down to 0 writes the low 32 bits most significant
            // first and ignores the upper 4 bytes, e.g. 0x1A2B3C4D gives "1A2B3C4D".
            byte[] u8bw = BitConverter.GetBytes(ulBuff);
            byte[] bData = new byte[8];
            int j = 0;

            j = Convert_ByteToAscii2(bData, u8bw[3], j);
            j = Convert_ByteToAscii2(bData, u8bw[2], j);
            j = Convert_ByteToAscii2(bData, u8bw[1], j);
            j = Convert_ByteToAscii2(bData, u8bw[0], j);

            StringBuilder StrResult = new StringBuilder();
            // Each stored byte is already an ASCII code, so parsing its decimal text yields that
            // code again, which becomes the character; only '0' to '9' and 'A' to 'F' can appear.
            StrResult.Append((char)int.Parse(bData[0].ToString()));                         //【MSB】
            StrResult.Append((char)int.Parse(bData[1].ToString()));                         //【2】
            StrResult.Append((char)int.Parse(bData[2].ToString()));                         //【3】
            StrResult.Append((char)int.Parse(bData[3].ToString()));                         //【4】
            StrResult.Append((char)int.Parse(bData[4].ToString()));                         //【5】
            StrResult.Append((char)int.Parse(bData[5].ToString()));                         //【6】
            StrResult.Append((char)int.Parse(bData[6].ToString()));                         //【7】
            StrResult.Append((char)int.Parse(bData[7].ToString()));                         //【LSB】

            return StrResult.ToString();
        }

        /// <summary>U16：データをASCIIで2桁ずつアスキーコード化の文字列として表示(数値型・文字列型)</summary>
        /// <param name="usBuff">変換に利用する読込データ</param>
        /// <returns>(型)string : "0000" 文字列で返信</returns>
        public string method_Convert_U16ToString(ushort usBuff)
        {
            // Two bytes give four characters, high byte first on little-endian machines, e.g.
            // 0x00FF gives "00FF".
            byte[] u8bw = BitConverter.GetBytes(usBuff);
            byte[] bData = new byte[4];
            int j = 0;

            j = Convert_ByteToAscii2(bData, u8bw[1], j);
            j = Convert_ByteToAscii2(bData, u8bw[0], j);

            StringBuilder StrResult = new StringBuilder();
            StrResult.Append((char)int.Parse(bData[0].ToString()));                         //【MSB】
            StrResult.Append((char)int.Parse(bData[1].ToString()));                         //【2】
            StrResult.Append((char)int.Parse(bData[2].ToString()));                         //【3】
            StrResult.Append((char)int.Parse(bData[3].ToString()));                         //【LSB】

            return StrResult.ToString();
        }

        /// <summary>U8 - データをASCIIで2桁ずつアスキーコード化の文字列として表示(数値型・文字列型)</summary>
        /// <param name="bData">変換に利用する読込データ</param>
        /// <returns>(型)string : "00" 文字列で返信</returns>
        public string method_Convert_U8ToString(byte bData)
        {
            // The byte is widened to short so GetBytes returns two bytes; only index 0, the value
            // itself on little-endian machines, is converted, e.g. 0x0A gives "0A".
            byte[] u8bw = BitConverter.GetBytes((short)bData);
            byte[] bASCII = new byte[2];
            int j = 0;

            Convert_ByteToAscii2(bASCII, u8bw[0], j);

            StringBuilder OrderCode = new StringBuilder();
            OrderCode.Append((char)int.Parse(bASCII[0].ToString()));                        //【MSB】         
            OrderCode.Append((char)int.Parse(bASCII[1].ToString()));                        //【LSB】

            return OrderCode.ToString();
        }

        /// <summary>U32 - ASCII文字列(8文字分)データを数値データ(データ型：32 Bit)に変換(string型用)</summary>
        /// <param name="strData">データ文字列</param>
        /// <returns>(型)ulong : ASCII文字列の数値データ</returns>
        public ulong method_Convert_StringToU32(string strData)
        {
            return (Convert_StringToU32(strData));
        }

        /// <summary>U32 - ASCII文字列(8文字分)データを数値データ(データ型：32 Bit)に変換(byte型用)</summary>
        /// <param name="bMsg">MsgのByte配列</param>
        /// <param name="iStart">変換対象の開始位置</param>
        /// <returns>(型)ulong : ASCII文字列の数値データ</returns>
        public ulong method_Convert_StringToU32(byte[] bMsg, int iStart)
        {
            // Reads exactly 8 bytes from iStart; GetString throws when fewer remain, and a
            // non-ASCII byte becomes '?', which the hex parse rejects, so the result is 0.
            String strMsg = Encoding.ASCII.GetString(bMsg, iStart, 8);
            return (Convert_StringToU32(strMsg));
        }

        /// <summary>U16 - ASCII文字列(4文字分)データを数値データ(データ型：16 Bit)に変換(string型用)</summary>
        /// <param name="strData">データ文字列</param>
        /// <returns>(型)ushort : ASCII文字列の数値データ</returns>
        public ushort method_Convert_StringToU16(string strData)
        {
            return (Convert_StringToU16(strData));
        }

        /// <summary>U16 - ASCII文字列(4文字分)データを数値データ(データ型：16 Bit)に変換(byte型用)</summary>
        /// <param name="bMsg">MsgのByte配列</param>
        /// <param name="iStart">変換対象の開始位置</param>
        /// <returns>(型)ushort : ASCII文字列の数値データ</returns>
        public ushort method_Convert_StringToU16(byte[] bMsg, int iStart)
        {
            // Same as the 32-bit form but over 4 bytes.
            String strMsg = Encoding.ASCII.GetString(bMsg, iStart, 4);
            return (Convert_StringToU16(strMsg));
        }

        /// <summary>U8 - ASCII文字列(2文字分)データを数値データ(データ型：8 Bit)に変換(string型用)</summary>
        /// <param name="strData">データ文字列</param>
        /// <returns>(型)byte : ASCII文字列の数値データ</returns>
        public byte method_Convert_StringToU8(string strData)
        {
            return (Convert_StringToU8(strData));
        }

        /// <summary>U8 - ASCII文字列(2文字分)データを数値データ(データ型：8 Bit)に変換(byte型用)</summary>
        /// <param name="bMsg">MsgのByte配列</param>
        /// <param name="iStart">変換対象の開始位置</param>
        /// <returns>(型)byte : ASCII文字列の数値データ</returns>
        public byte method_Convert_StringToU8(byte[] bMsg, int iStart)
        {
            // Same as the 32-bit form but over 2 bytes.
            String strMsg = Encoding.ASCII.GetString(bMsg, iStart, 2);
            return (Convert_StringToU8(strMsg));
        }

        #endregion

        #region inside method

        /// <summary>ウィンドウの拡縮を反映</summary>
        private void windowScale_Init()
        {
            // The flag is set before loading, so method_Save_PropertyData stores the factor even
            // if loading fails.
            bl_UseScale = true;
            try
            {
                double TemlBase;
                double DataBase;
                string DataLoad;
                DataBase = Properties.Settings.Default.dbScale;
                DataLoad = DataBase.ToString();
                if (double.TryParse(DataLoad, out TemlBase))
                {
                    db_ScaleValue = Properties.Settings.Default.dbScale;
                    // A saved factor outside the current limits restarts at 1.0; e.g. a saved 2.5
                    // with limits 0.5..2.0 gives 1.0.
                    if (db_ScaleValue > db_ScaleMax || db_ScaleValue < db_ScaleMin)
                    {
                        db_ScaleValue = Class_GARRETRA.SCALE_VALUE;
                    }
                    // The transform is applied only on this success path; the catch leaves the
                    // Grid's transform unchanged.
                    ownerGrid.LayoutTransform = new ScaleTransform(db_ScaleValue, db_ScaleValue);
                }

            }
            catch //エラー時
            {
                db_ScaleValue = Class_GARRETRA.SCALE_VALUE;
            }
            finally
            {
                // finally writes the factor back to the in-memory settings in every case, so a
                // rejected value is replaced there as well; the settings file changes only when
                // method_Save_PropertyData calls Save.
                Properties.Settings.Default.dbScale = db_ScaleValue;
            }
        }

        /// <summary>
        /// ASCII変換処理(Byte単位) - 16進数のコードを下1桁単位に分割して入力データに格納
        /// </summary>
        /// <param name="bMsg">格納データ</param>
        /// <param name="bData">変換対象データ</param>
        /// <param name="iNumber">変換対象データの開始位置</param>
        /// <returns>(型)int : 変換対象の終了位置</returns>
        private int Convert_ByteToAscii2(byte[] bMsg, byte bData, int iNumber)
        {
            byte[] bBuf = new byte[2];

            // Splits the byte into its high and low nibbles, e.g. 0x3C gives 3 and 12.
            bBuf[0] = (byte)(bData >> 4);
            bBuf[1] = (byte)(bData & 0xF);
            for (int i = 0; i < 2; i++)
            {
                // Values 0 to 9 add 0x30 to reach '0' to '9'; 10 to 15 add 0x37 to reach 'A' to
                // 'F', so 12 becomes 0x43, 'C'.
                if (bBuf[i] < 10) { bBuf[i] += 0x30; }
                else { bBuf[i] += 0x37; }
                bMsg[iNumber++] = bBuf[i];
            }

            // Returns two past iNumber so calls can be chained to fill bMsg left to right; bMsg
            // needs room for two bytes at iNumber.
            return iNumber;
        }

        /// <summary>ASCII変換処理(32bit) - ASCII文字列(8文字分)データを数値データ(データ型：32 Bit)に変換</summary>
        /// <param name="strData">データ文字列</param>
        /// <returns>(型)ulong : 数値データ</returns>
        private ulong Convert_StringToU32(string strData)
        {
            ulong ulResult;
            // AllowHexSpecifier accepts hex digits only, with no 0x prefix, sign or spaces; null,
            // empty or bad text gives 0, and the digit count is not checked, so up to 16 digits
            // fill the ulong.
            if (!ulong.TryParse(strData, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.NumberFormatInfo.CurrentInfo, out ulResult))
            {
                ulResult = 0;
            }
            return (ulResult);
        }

        /// <summary>ASCII変換処理(16bit) - ASCII文字列(4文字分)データを数値データ(データ型：16 Bit)に変換</summary>
        /// <param name="strData">データ文字列</param>
        /// <returns>(型)ushort : 数値データ</returns>
        private ushort Convert_StringToU16(string strData)
        {
            ulong ulResult;
            ushort usResult;
            if (ulong.TryParse(strData, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.NumberFormatInfo.CurrentInfo, out ulResult))
            {
                // Values above 0xFFFF saturate instead of wrapping; e.g. "12345" parses to 0x12345
                // and returns 0xFFFF.
                if (ulResult > 0x0000FFFF)
                {
                    usResult = 0xFFFF;
                }
                else
                {
                    usResult = (ushort)ulResult;
                }
            }
            else
            {
                usResult = 0;
            }
            return (usResult);
        }

        /// <summary>ASCII変換処理(8bit) - ASCII文字列(2文字分)データを数値データ(データ型：8 Bit)に変換</summary>
        /// <param name="strData">データ文字列</param>
        /// <returns>(型)byte : 数値データ</returns>
        private byte Convert_StringToU8(string strData)
        {
            ulong ulResult;
            byte uResult;
            if (ulong.TryParse(strData, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.NumberFormatInfo.CurrentInfo, out ulResult))
            {
                // Values above 0xFF saturate, e.g. "1FF" returns 0xFF; unparsable text returns 0.
                if (ulResult > 0x000000FF)
                {
                    uResult = 0xFF;
                }
                else
                {
                    uResult = (byte)ulResult;
                }
            }
            else
            {
                uResult = 0;
            }
            return (uResult);
        }

        #endregion
    }
}
