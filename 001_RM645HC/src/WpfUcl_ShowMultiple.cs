/*
 * Shows one entry of a key-to-text table as a key cell and a value cell in a WPF control. Callers
 * register pairs with method_SetData(key, value). They then pick the shown key either by setting
 * property_Data or by calling method_SetData(key), and both routes end in set_ShowData.
 * set_ShowData formats the key using the decimal/hex, digit-count and zero-fill settings, then
 * pushes strings and brushes into a classBindData instance that serves as grid_Main's DataContext.
 * The format-related change callbacks rebuild one shared format string in a fixed order: zero-fill
 * text, then format string, then redisplay. Mouse handlers toggle a highlighted border and, with
 * Ctrl held on entry, show a tooltip listing every registered pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Input;

/// <summary>
/// 
/// WPF User Controller
/// 
/// マルチ表示用コントロール
/// 
/// -----------------------------------------------------------------
/// 【使い方】
/// ※Viewbox　＝　配置設計（バインドしているものを配置）
/// ※Binding　＝　BindData.
/// 
/// -----------------------------------------------------------------
/// 【起動イベント一覧】
/// 
/// public ulong property_Data　表示データ
/// public bool property_UseControl　コントロールの操作(true=有効
/// public DEF_SHOW_STYLE property_ShowStyleFormat　表示データ形式
/// public bool property_Use0Extend　ゼロ拡張(true=有効
/// public uint property_DigitKey　表示桁数
/// public GridLength  property_GridLength_Key　Key部横幅
/// public GridLength  property_GridLength_Value　Value部横幅
/// public Brush property_BrushColorBorder　枠色
/// public bool property_EnableColorBorder　選択時の演出を許可設定
/// 
/// </summary>
/// 
namespace RM645HC
{
    /// <summary>
    /// WpfUcl_ShowMultiple.xaml の相互作用ロジック
    /// </summary>
    public partial class WpfUcl_ShowMultiple : UserControl
    {
        // -------------------------------------------------------
        #region 【内部変数】

        private int i_ShowStyleFormat;          // 表示スタイル    表示_10進・表示_16進
        /// <summary>
        /// Read by check_0Extend and set only from the property_Use0Extend change callback.
        /// </summary>
        private bool bl_Use0Extend;            // ゼロ拡張 (true = 有効)
        /// <summary>
        /// Current border state, flipped by change_brushColorBorder; false means the normal black
        /// 1-unit border.
        /// </summary>
        private bool blColorBorder;             // 枠色表示_ON/OFF
        /// <summary>
        /// Gate checked in grid_Main_MouseDown; turning it off while the border is highlighted
        /// leaves the highlight in place, because nothing toggles it back.
        /// </summary>
        private bool blEnableColorBorder;       // 枠色表示_可
        /// <summary>
        /// When true, set_ShowData paints the background lime whenever the shown key differs from
        /// the previously shown one.
        /// </summary>
        private bool bl_UseRenew;               // 更新強調表示 (true = 有効)

        /// <summary>
        /// Key requested for display; written by the property_Data callback and by
        /// method_SetData(ulong), and read by set_ShowData.
        /// </summary>
        private ulong ulSelect_Key = 0;
        /// <summary>
        /// Key shown by the previous set_ShowData call, used only to detect a change for the lime
        /// highlight.
        /// </summary>
        private ulong ulSelectOld_Key = 0;

        /// <summary>
        /// False while table_Data still holds only its placeholder entry for key 0; the first
        /// registration clears that placeholder and sets this flag.
        /// </summary>
        private bool blFirstRegist = false;

        /// <summary>
        /// Captured from the XAML text box so the control can return to its designed colors after
        /// red text or a lime background.
        /// </summary>
        private Brush brush_Base_Background;    // 基本背景色
        private Brush brush_Base_Foreground;    // 基本文字色

        /// <summary>
        /// Instance set as grid_Main's DataContext; every visual change in this control goes
        /// through its bind_ properties.
        /// </summary>
        private classBindData clsBindData = new classBindData();

        #endregion
        // -------------------------------------------------------
        #region 【プロパティ値】

        /// <summary>
        /// データ表示
        /// </summary>
        [Browsable(true)]
        [Description("表示データ\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public ulong property_Data
        {
            get { return (ulong)GetValue(PropertyData); }
            set { SetValue(PropertyData, value); }
        }
        /// <summary>
        /// WPF calls the change callback only when the new value differs from the old one, so
        /// setting the same key again does not redisplay, whereas method_SetData(ulong) always
        /// redisplays.
        /// </summary>
        public static readonly DependencyProperty PropertyData =
            DependencyProperty.Register(
                "property_Data",
                typeof(ulong),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    (ulong)0,
                //Changedイベントを登録
                (sender, e) =>
                {
                    (sender as WpfUcl_ShowMultiple).OnPropertyDataChanged(sender, e);
                })
            );
        /// <summary>
        /// Copies the new key and redisplays; the result of set_ShowData is dropped, so an
        /// unregistered key shows up only through the red "未登録" text.
        /// </summary>
        void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple).ulSelect_Key = (ulong)e.NewValue;

            (dObj as WpfUcl_ShowMultiple).set_ShowData();     // setData反映
        }

        /// <summary>
        /// コントロールの操作 (true = 有効
        /// </summary>
        [Browsable(true)]
        [Description("コントロールの操作 (true = 有効)\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public bool property_UseControl
        {
            get { return (bool)GetValue(propertyUseControl); }
            set { SetValue(propertyUseControl, value); }
        }
        public static readonly DependencyProperty propertyUseControl =
            DependencyProperty.Register(
                "property_UseControl",
                typeof(bool),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    true,
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyUseControlChanged(sender, e);
                    })
                );
        /// <summary>
        /// Mirrors property_UseControl; true matches the metadata default, so the grid stays
        /// enabled unless the property is changed.
        /// </summary>
        bool bl_UseControl = true;
        void OnPropertyUseControlChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            WpfUcl_ShowMultiple o = (dObj as WpfUcl_ShowMultiple);
            o.bl_UseControl = (bool)e.NewValue;

            // Disabling grid_Main also disables every element inside it, since WPF passes
            // IsEnabled down the element tree.
            set_IsEnableSetting(o.bl_UseControl);
        }


        /// <summary>
        /// 表示データ形式
        /// </summary>
        [Browsable(true)]
        [Description("表示データ形式\nデータ・バインディング対応")]
        [Category("オリジナル")]
        public DEF_SHOW_STYLE property_ShowStyleFormat
        {
            get { return (DEF_SHOW_STYLE)GetValue(propertyShowStyleFormat); }
            set { SetValue(propertyShowStyleFormat, value); }
        }
        public static readonly DependencyProperty propertyShowStyleFormat =
            DependencyProperty.Register(
                "property_ShowStyleFormat",
                typeof(DEF_SHOW_STYLE),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    DEF_SHOW_STYLE.表示_10進,
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyShowStyleFormatChanged(sender, e);
                    })
                );
        /// <summary>
        /// Composite format string used by set_ShowData; this initial value is replaced by
        /// create_ShowStyleFormat in the constructor before the first display.
        /// </summary>
        string strShowStyleFormat = "D";
        /// <summary>
        /// Suffix appended after the formatted key: empty in decimal, "h" in hex.
        /// </summary>
        string strShowUnit_Key = "";
        void OnPropertyShowStyleFormatChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple).i_ShowStyleFormat = (int)e.NewValue;

            WpfUcl_ShowMultiple o = (dObj as WpfUcl_ShowMultiple);
            // The format string must be rebuilt before set_ShowData runs, or the key would still
            // be shown in the previous radix.
            o.create_ShowStyleFormat();
            o.set_ShowData();     // setData反映
        }

        /// <summary>
        /// ゼロ拡張 (true = 有効)
        /// </summary>
        [Browsable(true)]
        [Description("ゼロ拡張 (『０』での桁埋め) (true = 有効)\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public bool property_Use0Extend
        {
            get { return (bool)GetValue(propertyUse0Extend); }
            set { SetValue(propertyUse0Extend, value); }
        }
        public static readonly DependencyProperty propertyUse0Extend =
            DependencyProperty.Register(
                "property_Use0Extend",
                typeof(bool),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    false,
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyUse0ExtendChanged(sender, e);
                    })
                );
        /// <summary>
        /// Zero-fill width placed after the D or X specifier; empty means the key is padded only by
        /// the alignment width, with spaces.
        /// </summary>
        string str0Extend = "";
        void OnPropertyUse0ExtendChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple).bl_Use0Extend = (bool)e.NewValue;
            WpfUcl_ShowMultiple o = (dObj as WpfUcl_ShowMultiple);
            // check_0Extend has to run first because create_ShowStyleFormat reads str0Extend when
            // it builds the format string.
            o.check_0Extend();
            o.create_ShowStyleFormat();
            o.set_ShowData();     // setData反映
        }

        /// <summary>
        /// 表示桁数 Key
        /// </summary>
        [Browsable(true)]
        [Description("Key部の表示桁数\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public uint property_DigitKey
        {
            get { return (uint)GetValue(propertyDigitKey); }
            set { SetValue(propertyDigitKey, value); }
        }
        public static readonly DependencyProperty propertyDigitKey =
            DependencyProperty.Register(
                "property_DigitKey",
                typeof(uint),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    (uint)2,
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyDigitKeyChanged(sender, e);
                    })
                );
        /// <summary>
        /// Key digit count; the default of 2 matches the metadata default, so the format string is
        /// right even if the property is never set.
        /// </summary>
        uint uiDigitKey = 2;
        /// <summary>
        /// Text form of uiDigitKey, used as the alignment width and, when zero-fill is on, also as
        /// the D/X precision.
        /// </summary>
        string strDigitKey = "2";
        void OnPropertyDigitKeyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple).uiDigitKey = (uint)e.NewValue;
            (dObj as WpfUcl_ShowMultiple).strDigitKey = (dObj as WpfUcl_ShowMultiple).uiDigitKey.ToString();

            WpfUcl_ShowMultiple o = (dObj as WpfUcl_ShowMultiple);
            // Re-running check_0Extend keeps the zero-fill width equal to the new digit count; for
            // example, 4 digits with zero-fill gives {0,4:D4}, so key 7 shows as 0007.
            o.check_0Extend();
            o.create_ShowStyleFormat();
            o.set_ShowData();     // setData反映
        }

        /// <summary>
        /// Key表示部 Grid の長さ
        /// </summary>
        [Browsable(true)]
        [Description("Key表示部 Grid の長さ (割合)\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public GridLength property_GridLength_Key
        {
            get { return (GridLength)GetValue(PropertyGridLength_Key); }
            set { SetValue(PropertyGridLength_Key, value); }
        }
        /// <summary>
        /// Value表示部 Grid の長さ
        /// </summary>
        [Browsable(true)]
        [Description("Value表示部 Grid の長さ (割合)\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public GridLength property_GridLength_Value
        {
            get { return (GridLength)GetValue(PropertyGridLength_Value); }
            set { SetValue(PropertyGridLength_Value, value); }
        }

        /// <summary>
        /// Default 1* here and 3* for the value column give the key cell one quarter of the grid
        /// width.
        /// </summary>
        public static readonly DependencyProperty PropertyGridLength_Key =
            DependencyProperty.Register(
                "property_GridLength_Key",
                typeof(GridLength),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    new GridLength(1d, GridUnitType.Star),
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyproperty_GridLength_KeyChanged(sender, e);
                    })
                );
        public static readonly DependencyProperty PropertyGridLength_Value =
            DependencyProperty.Register(
                "property_GridLength_Value",
                typeof(GridLength),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    new GridLength(3d, GridUnitType.Star),
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyproperty_GridLength_ValueChanged(sender, e);
                    })
                );
        /// <summary>
        /// Backing copies read by change_GridLength; each callback updates its own copy, then
        /// pushes both to the bind data.
        /// </summary>
        GridLength _GridLength_Key = new GridLength(1d, GridUnitType.Star);
        GridLength _GridLength_Value = new GridLength(3d, GridUnitType.Star);
        void OnPropertyproperty_GridLength_KeyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple)._GridLength_Key = (GridLength)e.NewValue;
            (dObj as WpfUcl_ShowMultiple).change_GridLength();
        }
        void OnPropertyproperty_GridLength_ValueChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple)._GridLength_Value = (GridLength)e.NewValue;
            (dObj as WpfUcl_ShowMultiple).change_GridLength();
        }

        /// <summary>
        /// マウスで選択時に変化する枠色
        /// </summary>
        [Browsable(true)]
        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public Brush property_BrushColorBorder
        {
            get { return (Brush)GetValue(PropertyBrushColorBorder); }
            set { SetValue(PropertyBrushColorBorder, value); }
        }
        public static readonly DependencyProperty PropertyBrushColorBorder =
            DependencyProperty.Register(
                "property_BrushColorBorder",
                typeof(Brush),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    (Brush)Brushes.Red,
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyproperty_brushColorBorderChanged(sender, e);
                    })
                );
        /// <summary>
        /// Read only when the border switches into its highlighted state, so a new brush appears at
        /// the next highlight, not while already highlighted.
        /// </summary>
        Brush brush_BrushColorBorder = Brushes.Red;
        void OnPropertyproperty_brushColorBorderChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple).brush_BrushColorBorder = (Brush)e.NewValue;
        }

        /// <summary>
        /// マウスで選択時に枠色の変化許可設定
        /// </summary>
        [Browsable(true)]
        [Description("マウスで選択時に枠色の変化許可設定\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public bool property_EnableColorBorder
        {
            get { return (bool)GetValue(PropertyEnableColorBorder); }
            set { SetValue(PropertyEnableColorBorder, value); }
        }
        public static readonly DependencyProperty PropertyEnableColorBorder =
            DependencyProperty.Register(
                "property_EnableColorBorder",
                typeof(bool),
                typeof(WpfUcl_ShowMultiple),
                new PropertyMetadata(
                    false,
                    (sender, e) =>
                    {
                        (sender as WpfUcl_ShowMultiple).OnPropertyproperty_EnableColorBorderChanged(sender, e);
                    })
                );
        void OnPropertyproperty_EnableColorBorderChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowMultiple).blEnableColorBorder = (bool)e.NewValue;
        }

        /// <summary>
        /// 更新時の表示強調 (true = 有効)
        /// </summary>
        [Browsable(true)]
        [Description("数値更新時の表示強調 (true = 有効)")]
        [Category("オリジナル")]
        public bool property_UseRenew
        {
            // Plain field-backed property with no dependency property or callback, so it cannot be
            // a binding target and takes effect at the next set_ShowData call.
            get { return bl_UseRenew; }
            set { bl_UseRenew = value; }
        }

        /// <summary>表示内容 (Get/Set)</summary>
        [Browsable(false)]
        [Description("表示データの登録\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public List<FrameworkElement> Items
        {
            // Read-only dependency property: outside code gets the list through this getter, but
            // can replace it only through ItemsPropertyKey, which stays private.
            get { return (List<FrameworkElement>)GetValue(ItemsProperty); }
        }
        private static readonly DependencyPropertyKey ItemsPropertyKey =
                DependencyProperty.RegisterReadOnly("Items",
                typeof(List<FrameworkElement>), typeof(WpfUcl_ShowMultiple),
                new FrameworkPropertyMetadata(new List<FrameworkElement>()));
        public static readonly DependencyProperty ItemsProperty =
                ItemsPropertyKey.DependencyProperty;

        /// <summary>
        /// Simple key/text pair used as the element type of ItemsTest.
        /// </summary>
        public class cls_ShowMultiple
        {
            public ulong _Key { get; set; }
            public string _Value { get; set; }
            public cls_ShowMultiple(ulong _key, string _value)
            {
                _Key = _key;
                _Value = _value;
            }
        }

        /// <summary>表示内容 (Get/Set)</summary>
        [Browsable(false)]
        [Description("Test_表示データの登録\n※データ・バインディング対応")]
        [Category("オリジナル")]
        public List<cls_ShowMultiple> ItemsTest
        {
            // Read-only like Items; neither list is read by the display methods in this class.
            get { return (List<cls_ShowMultiple>)GetValue(ItemsProperty2); }
        }
        private static readonly DependencyPropertyKey ItemsProperty2Key =
                DependencyProperty.RegisterReadOnly("ItemsTest",
                typeof(List<cls_ShowMultiple>), typeof(WpfUcl_ShowMultiple),
                new FrameworkPropertyMetadata(new List<cls_ShowMultiple>()));
        public static DependencyProperty ItemsProperty2 =
                ItemsProperty2Key.DependencyProperty;


        #endregion
        // -------------------------------------------------------
        #region 【公開】グローバル変数

        /// <summary>Version情報</summary>
        [Browsable(true)]
        [Description("Version情報")]
        [Category("オリジナル")]
        [ReadOnly(true)]
        public string property_Version { get { return strVersion; } }
        /// <summary>
        /// Set once in the constructor; the four info properties expose these strings read-only.
        /// </summary>
        private string strVersion;

        /// <summary>タイトル名</summary>
        [Browsable(true)]
        [Description("タイトル名")]
        [Category("オリジナル")]
        public string property_Title { get { return strTitle; } }
        private string strTitle;

        /// <summary>プロダクト名</summary>
        [Browsable(true)]
        [Description("プロダクト名")]
        [Category("オリジナル")]
        public string property_Product { get { return strProduct; } }
        private string strProduct;

        /// <summary>作成者</summary>
        [Browsable(true)]
        [Description("作成者")]
        [Category("オリジナル")]
        public string property_Description { get { return strDescription; } }
        private string strDescription;

        /// <summary>表示キーリスト</summary>
        Dictionary<ulong, string> table_Data = new Dictionary<ulong, string> { { 0, "---" } };

        #endregion
        // -------------------------------------------------------
        #region 【公開】グローバル関数

        public WpfUcl_ShowMultiple()
        {
            // InitializeComponent must run first, because grid_Main and textBox_SeeStyle exist
            // only after it.
            InitializeComponent();
            // DataBinding
            grid_Main.DataContext = clsBindData;

            strVersion = "1.0.0.0";
            strTitle = "マルチ表示用コントロール";
            strProduct = this.ToString();
            strDescription = "DevTeam_T.Sample";

            // The base brushes come from the XAML text box so that create_InitStyle and
            // set_ShowData can restore them.
            brush_Base_Background = textBox_SeeStyle.Background;
            brush_Base_Foreground = textBox_SeeStyle.Foreground;

            // Order matters: create_InitStyle needs the base brushes captured above, and
            // create_ShowStyleFormat must build the format string before set_ShowData uses it.
            create_InitStyle();
            create_ShowStyleFormat();

            blFirstRegist = false;

            // Equal old and new keys mean the first display never gets the lime highlight; with
            // the placeholder entry and format {0,2:D}, the control starts showing " 0" and "---".
            ulSelect_Key = ulSelectOld_Key = 0;

            set_ShowData();
        }

        /// <summary>
        /// Adds or replaces the text for a key, so a duplicate key overwrites the earlier text. It
        /// does not redisplay, so new text for the shown key appears only at the next set_ShowData.
        /// </summary>
        public void method_SetData(ulong key, string value)
        {
            if (!blFirstRegist)
            {
                // The first registration drops the (0, "---") placeholder, so key 0 afterwards
                // shows as unregistered unless a caller registers it; registering key 0 first
                // simply puts it back with the caller's text.
                table_Data.Remove(0);
                blFirstRegist = true;
            }

            table_Data[key] = value;
        }
        /// <summary>
        /// Selects and shows a key in one step, returning false when the key is not in table_Data;
        /// property_Data is not updated on this path.
        /// </summary>
        public bool method_SetData(ulong key)
        {
            ulSelect_Key = key;
            return set_ShowData();
        }

        #endregion
        // -------------------------------------------------------
        #region 【内部】内部関数

        /// <summary>
        /// 初期表示スタイル登録
        /// </summary>
        void create_InitStyle()
        {
            // Starts with the designed text and background colors and a normal black 1-unit
            // border, matching classBindData's field defaults.
            clsBindData.bind_Color = brush_Base_Foreground;
            clsBindData.bind_ColorBack = brush_Base_Background;

            clsBindData.bind_ColorBorder = Brushes.Black;
            clsBindData.bind_BorderThickness = new Thickness(1d);
            clsBindData.bind_Padding = new Thickness(-2d, 0d, -2d, 0d);
        }

        /// <summary>
        /// 切換表示スタイル登録
        /// </summary>
        void create_ShowStyleFormat()
        {
            // i_ShowStyleFormat holds the enum as an int; any value other than decimal (0) falls
            // to the hex branch.
            if ((DEF_SHOW_STYLE)i_ShowStyleFormat == DEF_SHOW_STYLE.表示_10進)
            {
                // Builds an alignment-plus-format item; for example, 2 digits without zero-fill
                // gives {0,2:D}, so key 5 becomes " 5", while with zero-fill {0,2:D2} gives "05".
                strShowStyleFormat = "{0," + strDigitKey + ":D" + str0Extend + "}";
                strShowUnit_Key = "";
            }
            else
            {
                // Hex uses X, giving upper-case digits: {0,2:X2} turns key 10 into "0A", and the
                // suffix makes "0Ah". A key wider than the digit count is not cut, so key 300 with
                // {0,2:X} gives "12C".
                strShowStyleFormat = "{0," + strDigitKey + ":X" + str0Extend + "}";
                strShowUnit_Key = "h";
            }
        }

        /// <summary>
        /// 指定キー(ulSelect_Key)に対応した表示
        /// </summary>
        /// <returns>成功・失敗</returns>
        bool set_ShowData()
        {
            // Result becomes true only once the lookup below has found the key.
            bool bl = false;
            StringBuilder sb = new StringBuilder();
            try
            {
                // The indexer throws KeyNotFoundException for an unregistered key, which sends
                // control to the catch block instead of leaving the old text on screen.
                string str = table_Data[ulSelect_Key];
                bl = true;
                sb.AppendFormat(strShowStyleFormat, ulSelect_Key);
                sb.Append(strShowUnit_Key);
                clsBindData.bind_Key = sb.ToString();
                clsBindData.bind_Value = table_Data[ulSelect_Key];

                // Restores the designed text color in case an earlier failure left it red.
                clsBindData.bind_Color = brush_Base_Foreground;
            }
            catch (Exception)
            {
                // The fallback shows the key in plain decimal regardless of the hex or digit
                // settings, with red text so it stands out.
                clsBindData.bind_Key = ulSelect_Key.ToString();
                clsBindData.bind_Value = "未登録";

                clsBindData.bind_Color = Brushes.Red;
            }
            finally
            {
                // The finally block runs on both paths, so an unregistered key can also get the
                // lime background. The background goes back to normal at the next call that keeps
                // the same key, such as a format change.
                if (bl_UseRenew && (ulSelectOld_Key != ulSelect_Key))
                {
                    clsBindData.bind_ColorBack = Brushes.Lime;
                }
                else
                {
                    clsBindData.bind_ColorBack = brush_Base_Background;
                }

                // Recording the key here makes the next call compare against what is now on
                // screen.
                ulSelectOld_Key = ulSelect_Key;
            }

            return bl;
        }

        /// <summary>
        /// 設定部操作許可
        /// </summary>
        void set_IsEnableSetting(bool blSet)
        {
            // Only the enabled state changes; the shown key and value are left as they are.
            grid_Main.IsEnabled = blSet;
        }

        /// <summary>
        /// 0拡張の有無判定
        /// </summary>
        void check_0Extend()
        {
            // With zero-fill on, the digit count doubles as the D/X precision and pads with
            // leading zeros; with it off, only the alignment width pads, with spaces.
            if (bl_Use0Extend)
            {
                str0Extend = strDigitKey;
            }
            else
            {
                str0Extend = "";
            }
        }

        /// <summary>
        /// GridLengthを表示へ反映
        /// </summary>
        void change_GridLength()
        {
            // Both lengths are pushed every time, so the two columns stay consistent even when
            // only one property changed.
            clsBindData.bind_GridLength_Key = _GridLength_Key;
            clsBindData.bind_GridLength_Value = _GridLength_Value;

        }

        /// <summary>
        /// Key-Valueの文字化処理
        /// </summary>
        /// <returns>文字化Key-Value</returns>
        string get_Info_KeyValue()
        {
            StringBuilder sb = new StringBuilder();
            // Writes a header, then one "key : value" line per entry of table_Data; keys appear in
            // decimal whatever the display style.
            sb.Append("Key : Value\n----------------");
            foreach (var v in table_Data)
            {
                sb.Append("\n" + v.Key.ToString());
                sb.Append(" : " + v.Value);
            }

            // Turns any literal backslash-n text inside registered values into real line breaks in
            // the listing.
            string strData = sb.ToString().Replace(@"\n", "\n");

            // Copies the same listing to the clipboard as plain text each time it is built,
            // replacing whatever the clipboard held.
            Clipboard.SetData(System.Windows.DataFormats.Text, strData);

            return strData;
        }

        /// <summary>
        /// 表示色変更
        /// </summary>
        void change_brushColorBorder()
        {
            // Each call flips between the highlighted and the normal border, so two clicks restore
            // the original look.
            if (!blColorBorder)
            {
                // The border grows from 1 to 2 on every side, and top and bottom padding go from 0
                // to -1, so the top and bottom inset stays the same: 2 border - 1 padding equals 1
                // border + 0 padding. Left and right padding stay at -2.
                clsBindData.bind_BorderThickness = new Thickness(2d, 2d, 2d, 2d);
                clsBindData.bind_Padding = new Thickness(-2d, -1d, -2d, -1d);
                clsBindData.bind_ColorBorder = brush_BrushColorBorder;

                blColorBorder = true;
            }
            else
            {
                clsBindData.bind_BorderThickness = new Thickness(1d);
                clsBindData.bind_Padding = new Thickness(-2d, 0d, -2d, 0d);
                clsBindData.bind_ColorBorder = Brushes.Black;

                blColorBorder = false;
            }
        }


        #endregion
        // -------------------------------------------------------
        #region 【列挙】

        /// <summary>表示進数 (値に意味は無い、切り分けの為)</summary>
        public enum DEF_NUMBER_STYLE
        {
            入力_16進 = 0x200,
            入力_10進 = 0x4,
        }

        /// <summary>表示進数 (値に意味は無い、切り分けの為)</summary>
        public enum DEF_SHOW_STYLE
        {
            /// <summary>
            /// Decimal is 0, matching the default of the int field i_ShowStyleFormat, so formatting
            /// starts in decimal even before any property change.
            /// </summary>
            表示_16進 = 1,
            表示_10進 = 0,
        }

        #endregion
        // -------------------------------------------------------
        #region 【バインディッング クラス】

        /// <summary>
        /// バインディング用
        /// </summary>
        internal class classBindData : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged for one bind_ property name so WPF bindings refresh; every
            /// setter calls it, even when the value is unchanged.
            /// </summary>
            void NotifyPropertyChanged(string info)
            {
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

            //----------------------------------------------------------
            #region 【内部変数】

            private string _strKey;
            private string _strValue;
            private Brush _brushColor;
            private Brush brushColorBack;
            /// <summary>
            /// These defaults equal the normal border state that create_InitStyle and
            /// change_brushColorBorder also set.
            /// </summary>
            private Brush brushColorBorder = Brushes.Black;
            private Thickness tBorderThickness = new Thickness(1d, 1d, 1d, 1d);
            private Thickness tPadding = new Thickness(-2d, 0d, -2d, 0d);

            private GridLength gridLength_Key;
            private GridLength gridLength_Value;

            /// <summary>
            /// Tooltip fields start as false and null; grid_Main_MouseEnter fills them, and
            /// grid_Main_MouseLeave turns the tooltip off again.
            /// </summary>
            private bool blToolTipEnable;
            private string strToolTipText;

            #endregion
            //----------------------------------------------------------
            #region 【プロパティ】

            public string bind_Key
            {
                get { return _strKey; }
                // The name passed must match the property's own name, or bindings on bind_Key will
                // not refresh.
                set { _strKey = value; NotifyPropertyChanged("bind_Key"); }
            }
            public string bind_Value
            {
                get { return _strValue; }
                set { _strValue = value; NotifyPropertyChanged("bind_Value"); }
            }
            public Brush bind_Color
            {
                get { return _brushColor; }
                set { _brushColor = value; NotifyPropertyChanged("bind_Color"); }
            }

            public Brush bind_ColorBack
            {
                get { return brushColorBack; }
                set { brushColorBack = value; NotifyPropertyChanged("bind_ColorBack"); }
            }
            public Brush bind_ColorBorder
            {
                get { return brushColorBorder; }
                set { brushColorBorder = value; NotifyPropertyChanged("bind_ColorBorder"); }
            }
            public Thickness bind_BorderThickness
            {
                get { return tBorderThickness; }
                set { tBorderThickness = value; NotifyPropertyChanged("bind_BorderThickness"); }
            }
            public Thickness bind_Padding
            {
                get { return tPadding; }
                set { tPadding = value; NotifyPropertyChanged("bind_Padding"); }
            }

            public GridLength bind_GridLength_Key
            {
                get { return gridLength_Key; }
                set { gridLength_Key = value; NotifyPropertyChanged("bind_GridLength_Key"); }
            }
            public GridLength bind_GridLength_Value
            {
                get { return gridLength_Value; }
                set { gridLength_Value = value; NotifyPropertyChanged("bind_GridLength_Value"); }
            }

            public bool bind_ToolTipEnable
            {
                get { return blToolTipEnable; }
                set { blToolTipEnable = value; NotifyPropertyChanged("bind_ToolTipEnable"); }
            }
            public string bind_ToolTipText
            {
                get { return strToolTipText; }
                set { strToolTipText = value; NotifyPropertyChanged("bind_ToolTipText"); }
            }

            #endregion
            //----------------------------------------------------------
            #region 【その他】

            public classBindData()
            {
                // Set through the properties so the initial 1*:3* split matches the dependency
                // property defaults.
                bind_GridLength_Key = new GridLength(1d, GridUnitType.Star);
                bind_GridLength_Value = new GridLength(3d, GridUnitType.Star);
            }

            #endregion
        }


        #endregion
        // -------------------------------------------------------
        #region 【イベント】

        /// <summary>
        /// 外枠色変更
        /// </summary>
        private void grid_Main_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks toggle the border only while property_EnableColorBorder is true; otherwise
            // mouse down does nothing here.
            if (blEnableColorBorder)
            {
                change_brushColorBorder();     // 枠色をフォーカス状態に変更
            }
        }

        private void grid_Main_MouseEnter(object sender, MouseEventArgs e)
        {
            // GetKeyStates returns flags, so the Down bit is masked out, and either Ctrl key
            // counts. The check happens only on entry, so pressing Ctrl with the pointer already
            // inside shows nothing until it leaves and re-enters.
            if (((Keyboard.GetKeyStates(Key.LeftCtrl) & KeyStates.Down) == KeyStates.Down) ||
                ((Keyboard.GetKeyStates(Key.RightCtrl) & KeyStates.Down) == KeyStates.Down))
            {
                // The listing is rebuilt on each Ctrl entry so it reflects current registrations,
                // and each rebuild also copies it to the clipboard.
                clsBindData.bind_ToolTipText = get_Info_KeyValue();
                clsBindData.bind_ToolTipEnable = true;
            }
        }

        private void grid_Main_MouseLeave(object sender, MouseEventArgs e)
        {
            // Hides the tooltip on every leave, whether or not Ctrl was held on entry.
            clsBindData.bind_ToolTipEnable = false;
        }


        #endregion
        // -------------------------------------------------------
    }
}
