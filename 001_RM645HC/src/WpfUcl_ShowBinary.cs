/*
 * Shows one byte as eight separately coloured binary digits next to a reference value in hex or
 * decimal, as a WPF user control. A byte arrives through the bindable property_Data or through
 * method_SetData. set_ByteData splits it into eight one-character strings, one for each
 * classBindBit object, and sends the formatted reference text to a single classBindData object;
 * the constructor makes each of these the DataContext of its grid. Each classBindBit compares a
 * new digit with the one it last showed to pick a highlight or a usual palette, so what appears
 * depends on the previous call. Every colour property, shared or per bit, ends in
 * change_ShowColor, which repaints all eight digits, and a mouse click toggles a border on one
 * digit while property_EnableColorBorder is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

namespace RM645HC
{
    /// <summary>
    /// WpfUcl_ShowBinary.xaml の相互作用ロジック
    /// </summary>
    public partial class WpfUcl_ShowBinary : UserControl
    {
        /// <summary>
        /// Bindable byte shown by the control; the registered name matches the CLR wrapper
        /// property_Data and the default is 0. WPF runs the change callback only when the effective
        /// value changes. Binding the same byte twice therefore never reaches set_ByteData, and the
        /// default 0 never triggers it at all, so each digit keeps the "0" that classBindBit starts
        /// with until a different byte arrives.
        /// </summary>
        public static readonly DependencyProperty PropertyData =
        DependencyProperty.Register(
            "property_Data",
            typeof(byte),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata((byte)0,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyDataChanged(sender, e)));

        /// <summary>
        /// Shared border brush, default red, used for every bit whose property_UseShowPieceBitN is
        /// false. Its callback copies the brush into brush_BrushColorBorder and repaints through
        /// change_ShowColor.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorder =
        DependencyProperty.Register(
            "property_BrushColorBorder",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderChanged(sender, e)));

        /// <summary>
        /// Switch for the click-to-border toggle in change_brushColorBorder. With the default
        /// false, mouse clicks change nothing until a caller sets it true. Setting it back to false
        /// leaves any border already shown in place, because only a click removes a border.
        /// </summary>
        public static readonly DependencyProperty PropertyEnableColorBorder =
        DependencyProperty.Register(
            "property_EnableColorBorder",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_EnableColorBorderChanged(sender, e)));

        /// <summary>
        /// Tooltip on/off for bit 7, default false. The callback passes DEF_BIT_NAME.Bit_7 to
        /// set_BoolToolTipEnable, which writes bind_ToolTipEnable on clsBindBit7.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit7 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit7",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit7Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 7. The default "Bit_7" never passes through the change callback, so
        /// the constructor copies it into clsBindBit7 itself. Later values go through
        /// set_StringToolTipText, which turns a typed backslash-n into a line break.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit7 =
        DependencyProperty.Register(
            "property_ToolTipTextBit7",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_7",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit7Changed(sender, e)));

        /// <summary>
        /// Per-bit border brush for bit 7. change_brushColorBorder always shows this brush when bit
        /// 7 is clicked. change_ShowColor passes it on only when property_UseShowPieceBit7 is true.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit7 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit7",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit7Changed(sender, e)));

        /// <summary>
        /// Tooltip switch for bit 6, which is character 1 of the binary string and has mask 0x40;
        /// it ends in clsBindBit6.bind_ToolTipEnable.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit6 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit6",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit6Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 6, default "Bit_6"; the constructor copies this default, and later
        /// changes are routed by the plain int 6.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit6 =
        DependencyProperty.Register(
            "property_ToolTipTextBit6",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_6",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit6Changed(sender, e)));

        /// <summary>
        /// Border brush for bit 6. A click that shows the bit 6 border reads it; change_ShowColor
        /// reads it only when property_UseShowPieceBit6 is true.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit6 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit6",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit6Changed(sender, e)));

        /// <summary>
        /// Tooltip switch for bit 5, which is character 2 of the binary string and has mask 0x20.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit5 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit5",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit5Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 5, default "Bit_5". The callback passes the int 5 rather than a
        /// DEF_BIT_NAME, which is why set_StringToolTipText switches on integers.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit5 =
        DependencyProperty.Register(
            "property_ToolTipTextBit5",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_5",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit5Changed(sender, e)));

        /// <summary>
        /// Border brush for bit 5. A click on bit 5 shows it whatever property_UseShowPieceBit5
        /// says.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit5 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit5",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit5Changed(sender, e)));

        /// <summary>
        /// Tooltip switch for bit 4, which is character 3 of the binary string and has mask 0x10.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit4 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit4",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit4Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 4, default "Bit_4".
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit4 =
        DependencyProperty.Register(
            "property_ToolTipTextBit4",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_4",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit4Changed(sender, e)));

        /// <summary>
        /// Border brush for bit 4. It is read when a click shows the bit 4 border, and by
        /// change_ShowColor in per-bit mode.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit4 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit4",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit4Changed(sender, e)));

        /// <summary>
        /// Tooltip switch for bit 3, which is character 4 of the binary string and has mask 0x08.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit3 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit3",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit3Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 3, default "Bit_3".
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit3 =
        DependencyProperty.Register(
            "property_ToolTipTextBit3",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_3",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit3Changed(sender, e)));

        /// <summary>
        /// Border brush for bit 3, default red like every other border brush here.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit3 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit3",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit3Changed(sender, e)));

        /// <summary>
        /// Tooltip switch for bit 2, which is character 5 of the binary string and has mask 0x04.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit2 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit2",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit2Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 2, default "Bit_2".
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit2 =
        DependencyProperty.Register(
            "property_ToolTipTextBit2",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_2",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit2Changed(sender, e)));

        /// <summary>
        /// Border brush for bit 2.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit2 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit2",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit2Changed(sender, e)));

        /// <summary>
        /// Tooltip switch for bit 1, which is character 6 of the binary string and has mask 0x02.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit1 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit1",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit1Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 1, default "Bit_1".
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit1 =
        DependencyProperty.Register(
            "property_ToolTipTextBit1",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_1",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit1Changed(sender, e)));

        /// <summary>
        /// Border brush for bit 1.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit1 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit1",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit1Changed(sender, e)));

        /// <summary>
        /// Tooltip switch for bit 0, the last character of the binary string, with mask 0x01.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipEnableBit0 =
        DependencyProperty.Register(
            "property_ToolTipEnableBit0",
            typeof(bool),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(false,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipEnableBit0Changed(sender, e)));

        /// <summary>
        /// Tooltip text for bit 0, default "Bit_0". The constructor copies this default first.
        /// </summary>
        public static readonly DependencyProperty PropertyToolTipTextBit0 =
        DependencyProperty.Register(
            "property_ToolTipTextBit0",
            typeof(string),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata("Bit_0",
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_ToolTipTextBit0Changed(sender, e)));

        /// <summary>
        /// Border brush for bit 0, the last of the eight per-bit registrations.
        /// </summary>
        public static readonly DependencyProperty PropertyBrushColorBorderBit0 =
        DependencyProperty.Register(
            "property_BrushColorBorderBit0",
            typeof(Brush),
            typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(Brushes.Red,
                (sender, e) => ((WpfUcl_ShowBinary)sender).OnPropertyproperty_brushColorBorderBit0Changed(sender, e)));

        /// <summary>
        /// Last byte received through property_Data. Only OnPropertyDataChanged writes it, so bytes
        /// given to method_SetData are not recorded here.
        /// </summary>
        private byte bytData;
        /// <summary>
        /// Copy of property_EnableColorBorder kept by its callback; change_brushColorBorder reads
        /// it on each click.
        /// </summary>
        private bool blEnableColorBorder;

        /// <summary>
        /// Whether bit 7's click border is showing now. change_brushColorBorder flips it on every
        /// click while borders are enabled, so an even number of clicks leaves no border.
        /// </summary>
        private bool blColorBorderBit7 = false;
        /// <summary>
        /// True when bit 7 takes its colours from the _Bit7 brushes instead of the shared ones;
        /// change_ShowColor reads it on every repaint.
        /// </summary>
        private bool bl_UseShowPieceBit7;
        /// <summary>
        /// True marks bit 7 as unused. set_BoolNoUseCheck copies it into clsBindBit7, where it
        /// switches set_Data to its red and dark-gray scheme.
        /// </summary>
        private bool bl_NoUseCheck_Bit7;

        /// <summary>
        /// Bit 6 state, with the same three roles as the bit 7 fields above: border toggle, per-bit
        /// colour switch and unused flag.
        /// </summary>
        private bool blColorBorderBit6 = false;
        private bool bl_UseShowPieceBit6;
        private bool bl_NoUseCheck_Bit6;

        /// <summary>
        /// Bit 5 border toggle, per-bit colour switch and unused flag.
        /// </summary>
        private bool blColorBorderBit5 = false;
        private bool bl_UseShowPieceBit5;
        private bool bl_NoUseCheck_Bit5;

        /// <summary>
        /// Bit 4 border toggle, per-bit colour switch and unused flag.
        /// </summary>
        private bool blColorBorderBit4 = false;
        private bool bl_UseShowPieceBit4;
        private bool bl_NoUseCheck_Bit4;

        /// <summary>
        /// Bit 3 border toggle, per-bit colour switch and unused flag.
        /// </summary>
        private bool blColorBorderBit3 = false;
        private bool bl_UseShowPieceBit3;
        private bool bl_NoUseCheck_Bit3;

        /// <summary>
        /// Bit 2 border toggle, per-bit colour switch and unused flag.
        /// </summary>
        private bool blColorBorderBit2 = false;
        private bool bl_UseShowPieceBit2;
        private bool bl_NoUseCheck_Bit2;

        /// <summary>
        /// Bit 1 border toggle, per-bit colour switch and unused flag.
        /// </summary>
        private bool blColorBorderBit1 = false;
        private bool bl_UseShowPieceBit1;
        private bool bl_NoUseCheck_Bit1;

        /// <summary>
        /// Bit 0 border toggle, per-bit colour switch and unused flag.
        /// </summary>
        private bool blColorBorderBit0 = false;
        private bool bl_UseShowPieceBit0;
        private bool bl_NoUseCheck_Bit0;

        /// <summary>
        /// Identification strings filled in by the constructor. They are exposed read-only through
        /// property_Version, property_Title, property_Product and property_Description.
        /// </summary>
        private string strVersion;
        private string strTitle;
        private string strProduct;
        private string strDescription;

        /// <summary>
        /// Shared border brush that change_ShowColor passes for bits without per-bit colours. It
        /// starts at the same red as the property_BrushColorBorder default and follows that
        /// property through its callback.
        /// </summary>
        private Brush brush_BrushColorBorder = Brushes.Red;
        
        /// <summary>
        /// CLR wrapper over PropertyData. Setting it goes through SetValue, so bindings, the
        /// equal-value check and the change callback all apply.
        /// </summary>
        [Description("表示データ\nデータ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public byte property_Data
        {
            get
            {
                return (byte)GetValue(PropertyData);
            }
            set
            {
                SetValue(PropertyData, value);
            }
        }
        /// <summary>
        /// Change callback for property_Data: stores the byte in bytData and hands it to
        /// set_ByteData. Example: binding 0x81 after 0x01 turns bit 7 from "0" to "1" and gives it
        /// the renew palette. Bit 0 stays "1" and the other six stay "0", so all seven show the
        /// usual palette.
        /// </summary>
        private void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowBinary).bytData = (byte)e.NewValue;
            (dObj as WpfUcl_ShowBinary).set_ByteData((dObj as WpfUcl_ShowBinary).bytData);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public Brush property_BrushColorBorder
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorder);
            }
            set
            {
                SetValue(PropertyBrushColorBorder, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowBinary).brush_BrushColorBorder = (Brush)e.NewValue;
            // A repaint is needed because brush_BrushColorBorder reaches the bit objects only
            // through renew_ColorSetting.
            change_ShowColor();
        }

        [Description("マウスで選択時に枠色の変化許可設定\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public bool property_EnableColorBorder
        {
            get
            {
                return (bool)GetValue(PropertyEnableColorBorder);
            }
            set
            {
                SetValue(PropertyEnableColorBorder, value);
            }
        }
        /// <summary>
        /// Stores the flag and redraws nothing; the new setting takes effect on the next click.
        /// </summary>
        private void OnPropertyproperty_EnableColorBorderChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            (dObj as WpfUcl_ShowBinary).blEnableColorBorder = (bool)e.NewValue;
        }

        /// <summary>
        /// Input number style kept as an int holding a DEF_NUMBER_STYLE value; the default is
        /// decimal, defined as AllowLeadingSign.
        /// </summary>
        private int i_NmberStyleFormat = (int)DEF_NUMBER_STYLE.入力_10進;
        [Description("入力のデータ形式"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public DEF_NUMBER_STYLE property_NumberStyleFormat
        {
            get
            {
                return (DEF_NUMBER_STYLE)i_NmberStyleFormat;
            }
            set
            {
                i_NmberStyleFormat = (int)value;
                // DEF_NUMBER_STYLE members are defined as NumberStyles values, so this cast maps
                // straight across: 入力_16進 becomes AllowHexSpecifier and 入力_10進 becomes
                // AllowLeadingSign. set_StringData then hands the result to byte.TryParse.
                numberStyleFormat = (System.Globalization.NumberStyles)i_NmberStyleFormat;
            }
        }

        /// <summary>
        /// Starts out matching the decimal default of i_NmberStyleFormat; only the
        /// property_NumberStyleFormat setter changes it.
        /// </summary>
        private System.Globalization.NumberStyles numberStyleFormat = System.Globalization.NumberStyles.AllowLeadingSign;

        /// <summary>
        /// Reference display style kept as an int. Its hex default matches the initial
        /// strShowStyleFormat and the "h" suffix that classBindData starts with.
        /// </summary>
        private int i_ShowStyleFormat = (int)DEF_SHOW_STYLE.表示_16進;
        [Description("入力データの参考表示形式"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public DEF_SHOW_STYLE property_ShowStyleFormat
        {
            get
            {
                return (DEF_SHOW_STYLE)i_ShowStyleFormat;
            }
            set
            {
                i_ShowStyleFormat = (int)value;
                // Rebuilds the format string and the column layout. The reference text itself
                // changes only on the next set_ByteData, so switching style does not reformat the
                // byte already on screen.
                create_ShowStyleFormat();
            }
        }

        /// <summary>
        /// Composite format that set_ByteData applies to the byte. "{0,2:X2}" gives two uppercase
        /// hex digits: 10 becomes "0A" and 255 becomes "FF".
        /// </summary>
        private string strShowStyleFormat = "{0,2:X2}";

        /// <summary>
        /// Whether the reference value column is visible. The setter hands it to
        /// change_ShowReferValue, which sizes the column.
        /// </summary>
        private bool bl_UseShowReferHex = true;
        [Description("入力データの参考表示の有無 (true = 有)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public bool property_UseShowReferHex
        {
            get
            {
                return bl_UseShowReferHex;
            }
            set
            {
                bl_UseShowReferHex = value;
                change_ShowReferValue();
            }
        }

        /// <summary>
        /// Shared brush for a "1" digit in the usual state, used by every bit that has no per-bit
        /// colours.
        /// </summary>
        private Brush brush_TextColor_1 = Brushes.White;
        [Description("『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public Brush property_TextColor1
        {
            get
            {
                return brush_TextColor_1;
            }
            set
            {
                brush_TextColor_1 = value;
                // Each colour setter calls change_ShowColor, which re-runs set_Data on all eight
                // digits with their current characters. Besides applying the new brush, this drops
                // any renew highlight still showing on a normal bit.
                change_ShowColor();
            }
        }

        /// <summary>
        /// Shared brush for a "0" digit in the usual state.
        /// </summary>
        private Brush brush_TextColor_0 = Brushes.DeepSkyBlue;
        [Description("『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public Brush property_TextColor0
        {
            get
            {
                return brush_TextColor_0;
            }
            set
            {
                brush_TextColor_0 = value;
                // Repaints all eight digits. A bit in per-bit mode shows no change, but its
                // highlight is still reset.
                change_ShowColor();
            }
        }

        /// <summary>
        /// Shared background for a digit whose character differs from the one it showed before;
        /// classBindBit pairs it with black text.
        /// </summary>
        private Brush brush_BackColor_Renew = Brushes.Lime;
        [Description("文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public Brush property_BackColorRenew
        {
            get
            {
                return brush_BackColor_Renew;
            }
            set
            {
                brush_BackColor_Renew = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Shared background for an unchanged digit. It is also the background of a "0" digit on a
        /// bit flagged unused.
        /// </summary>
        private Brush brush_BackColor_Usual = Brushes.Black;
        [Description("通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public Brush property_BackColorUsual
        {
            get
            {
                return brush_BackColor_Usual;
            }
            set
            {
                brush_BackColor_Usual = value;
                change_ShowColor();
            }
        }







        //----------------------------
        // Bit7
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public bool property_ToolTipEnableBit7
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit7);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit7, value);
            }
        }
        /// <summary>
        /// Forwards the new bool with its enum name, so the switch in set_BoolToolTipEnable picks
        /// clsBindBit7.
        /// </summary>
        private void OnPropertyproperty_ToolTipEnableBit7Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_7, (bool)e.NewValue);
        }

        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public string property_ToolTipTextBit7
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit7);
            }
            set
            {
                SetValue(PropertyToolTipTextBit7, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit7Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 7 selects clsBindBit7 in set_StringToolTipText.
            set_StringToolTipText(7, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public Brush property_BrushColorBorderBit7
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit7);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit7, value);
            }
        }
        /// <summary>
        /// Repaints so that change_ShowColor hands the new brush to clsBindBit7 when bit 7 is in
        /// per-bit mode. The visible border takes the new brush the next time a click turns it on,
        /// because only change_brushColorBorder writes bind_ColorBorder.
        /// </summary>
        private void OnPropertyproperty_brushColorBorderBit7Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            change_ShowColor();
        }

        /// <summary>
        /// When true, change_ShowColor uses the four _Bit7 brushes and
        /// property_BrushColorBorderBit7 for bit 7. When false the shared brushes apply, and the
        /// _Bit7 values are kept but not passed.
        /// </summary>
        [Description("Bit 7 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public bool property_UseShowPieceBit7
        {
            get
            {
                return bl_UseShowPieceBit7;
            }
            set
            {
                bl_UseShowPieceBit7 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public bool property_NoUseCheck_Bit7
        {
            get
            {
                return bl_NoUseCheck_Bit7;
            }
            set
            {
                bl_NoUseCheck_Bit7 = value;
                // set_BoolNoUseCheck must run before change_ShowColor, because renew_ColorSetting
                // re-runs set_Data and that is where the new flag decides the colours. Example:
                // with bit 7 showing "1", setting this true repaints it with a red background and
                // black text.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_7, bl_NoUseCheck_Bit7);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 7 text colour for an unchanged "1", used only while property_UseShowPieceBit7 is
        /// true.
        /// </summary>
        private Brush brush_TextColor_1_Bit7 = Brushes.White;
        [Description("Bit 7 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public Brush property_TextColor1_Bit7
        {
            get
            {
                return brush_TextColor_1_Bit7;
            }
            set
            {
                brush_TextColor_1_Bit7 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 7 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit7 = Brushes.DeepSkyBlue;
        [Description("Bit 7 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public Brush property_TextColor0_Bit7
        {
            get
            {
                return brush_TextColor_0_Bit7;
            }
            set
            {
                brush_TextColor_0_Bit7 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 7 background for a changed digit in per-bit mode. A changed digit always gets black
        /// text, whatever the "1" and "0" brushes are.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit7 = Brushes.Lime;
        [Description("Bit 7 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public Brush property_BackColorRenew_Bit7
        {
            get
            {
                return brush_BackColor_Renew_Bit7;
            }
            set
            {
                brush_BackColor_Renew_Bit7 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 7 background for an unchanged digit, and for a "0" when bit 7 is flagged unused;
        /// per-bit mode only.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit7 = Brushes.Black;
        [Description("Bit 7 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 7)")]
        public Brush property_BackColorUsual_Bit7
        {
            get
            {
                return brush_BackColor_Usual_Bit7;
            }
            set
            {
                brush_BackColor_Usual_Bit7 = value;
                change_ShowColor();
            }
        }


        //----------------------------
        // Bit6
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public bool property_ToolTipEnableBit6
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit6);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit6, value);
            }
        }
        private void OnPropertyproperty_ToolTipEnableBit6Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Same path as bit 7, with DEF_BIT_NAME.Bit_6 selecting clsBindBit6.
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_6, (bool)e.NewValue);
        }

        /// <summary>
        /// DefaultValue only tells designers which value counts as the default. The runtime default
        /// still comes from the PropertyMetadata of PropertyToolTipTextBit6.
        /// </summary>
        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        [DefaultValue("Bit_6")]
        public string property_ToolTipTextBit6
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit6);
            }
            set
            {
                SetValue(PropertyToolTipTextBit6, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit6Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 6 selects clsBindBit6. A typed backslash-n becomes a line break before the
            // text is stored.
            set_StringToolTipText(6, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public Brush property_BrushColorBorderBit6
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit6);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit6, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderBit6Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Reaches clsBindBit6 only through change_ShowColor, and only in per-bit mode.
            change_ShowColor();
        }

        /// <summary>
        /// Selects between the _Bit6 brushes with property_BrushColorBorderBit6 and the shared set,
        /// for bit 6 alone.
        /// </summary>
        [Description("Bit 6 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public bool property_UseShowPieceBit6
        {
            get
            {
                return bl_UseShowPieceBit6;
            }
            set
            {
                bl_UseShowPieceBit6 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public bool property_NoUseCheck_Bit6
        {
            get
            {
                return bl_NoUseCheck_Bit6;
            }
            set
            {
                bl_NoUseCheck_Bit6 = value;
                // The flag has to reach clsBindBit6 before the repaint below. Example: bit 6 clear
                // in 0xA5 ("10100101", character 1 is "0") shows dark gray on the usual background
                // once it is flagged.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_6, bl_NoUseCheck_Bit6);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 6 text colour for an unchanged "1" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_1_Bit6 = Brushes.White;
        [Description("Bit 6 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public Brush property_TextColor1_Bit6
        {
            get
            {
                return brush_TextColor_1_Bit6;
            }
            set
            {
                brush_TextColor_1_Bit6 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 6 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit6 = Brushes.DeepSkyBlue;
        [Description("Bit 6 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public Brush property_TextColor0_Bit6
        {
            get
            {
                return brush_TextColor_0_Bit6;
            }
            set
            {
                brush_TextColor_0_Bit6 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 6 background for a changed digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit6 = Brushes.Lime;
        [Description("Bit 6 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public Brush property_BackColorRenew_Bit6
        {
            get
            {
                return brush_BackColor_Renew_Bit6;
            }
            set
            {
                brush_BackColor_Renew_Bit6 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 6 background for an unchanged digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit6 = Brushes.Black;
        [Description("Bit 6 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 6)")]
        public Brush property_BackColorUsual_Bit6
        {
            get
            {
                return brush_BackColor_Usual_Bit6;
            }
            set
            {
                brush_BackColor_Usual_Bit6 = value;
                change_ShowColor();
            }
        }


        //----------------------------
        // Bit5
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public bool property_ToolTipEnableBit5
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit5);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit5, value);
            }
        }
        private void OnPropertyproperty_ToolTipEnableBit5Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Bit 5 tooltip switch, written straight to clsBindBit5.
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_5, (bool)e.NewValue);
        }

        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public string property_ToolTipTextBit5
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit5);
            }
            set
            {
                SetValue(PropertyToolTipTextBit5, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit5Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 5 selects clsBindBit5.
            set_StringToolTipText(5, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public Brush property_BrushColorBorderBit5
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit5);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit5, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderBit5Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Repaints every digit, not just bit 5.
            change_ShowColor();
        }

        /// <summary>
        /// Per-bit colours for bit 5. With 0xA5 shown, character 2 is "1", so a set bit 5 uses
        /// brush_TextColor_1_Bit5 once this is true.
        /// </summary>
        [Description("Bit 5 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public bool property_UseShowPieceBit5
        {
            get
            {
                return bl_UseShowPieceBit5;
            }
            set
            {
                bl_UseShowPieceBit5 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public bool property_NoUseCheck_Bit5
        {
            get
            {
                return bl_NoUseCheck_Bit5;
            }
            set
            {
                bl_NoUseCheck_Bit5 = value;
                // Stores the unused flag in clsBindBit5, then repaints so it takes effect at once.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_5, bl_NoUseCheck_Bit5);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 5 text colour for an unchanged "1" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_1_Bit5 = Brushes.White;
        [Description("Bit 5 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public Brush property_TextColor1_Bit5
        {
            get
            {
                return brush_TextColor_1_Bit5;
            }
            set
            {
                brush_TextColor_1_Bit5 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 5 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit5 = Brushes.DeepSkyBlue;
        [Description("Bit 5 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public Brush property_TextColor0_Bit5
        {
            get
            {
                return brush_TextColor_0_Bit5;
            }
            set
            {
                brush_TextColor_0_Bit5 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 5 background for a changed digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit5 = Brushes.Lime;
        [Description("Bit 5 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public Brush property_BackColorRenew_Bit5
        {
            get
            {
                return brush_BackColor_Renew_Bit5;
            }
            set
            {
                brush_BackColor_Renew_Bit5 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 5 background for an unchanged digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit5 = Brushes.Black;
        [Description("Bit 5 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 5)")]
        public Brush property_BackColorUsual_Bit5
        {
            get
            {
                return brush_BackColor_Usual_Bit5;
            }
            set
            {
                brush_BackColor_Usual_Bit5 = value;
                change_ShowColor();
            }
        }


        //----------------------------
        // Bit4
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public bool property_ToolTipEnableBit4
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit4);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit4, value);
            }
        }
        private void OnPropertyproperty_ToolTipEnableBit4Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Bit 4 tooltip switch, written straight to clsBindBit4.
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_4, (bool)e.NewValue);
        }

        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public string property_ToolTipTextBit4
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit4);
            }
            set
            {
                SetValue(PropertyToolTipTextBit4, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit4Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 4 selects clsBindBit4.
            set_StringToolTipText(4, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public Brush property_BrushColorBorderBit4
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit4);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit4, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderBit4Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Repaint for a new bit 4 border brush, which matters only in per-bit mode.
            change_ShowColor();
        }

        /// <summary>
        /// Per-bit colours for bit 4, character 3 of the binary string.
        /// </summary>
        [Description("Bit 4 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public bool property_UseShowPieceBit4
        {
            get
            {
                return bl_UseShowPieceBit4;
            }
            set
            {
                bl_UseShowPieceBit4 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public bool property_NoUseCheck_Bit4
        {
            get
            {
                return bl_NoUseCheck_Bit4;
            }
            set
            {
                bl_NoUseCheck_Bit4 = value;
                // Stores the unused flag in clsBindBit4, then repaints. A set bit 4 (mask 0x10,
                // for example in 0x10) then shows a red background.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_4, bl_NoUseCheck_Bit4);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 4 text colour for an unchanged "1" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_1_Bit4 = Brushes.White;
        [Description("Bit 4 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public Brush property_TextColor1_Bit4
        {
            get
            {
                return brush_TextColor_1_Bit4;
            }
            set
            {
                brush_TextColor_1_Bit4 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 4 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit4 = Brushes.DeepSkyBlue;
        [Description("Bit 4 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public Brush property_TextColor0_Bit4
        {
            get
            {
                return brush_TextColor_0_Bit4;
            }
            set
            {
                brush_TextColor_0_Bit4 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 4 background for a changed digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit4 = Brushes.Lime;
        [Description("Bit 4 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public Brush property_BackColorRenew_Bit4
        {
            get
            {
                return brush_BackColor_Renew_Bit4;
            }
            set
            {
                brush_BackColor_Renew_Bit4 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 4 background for an unchanged digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit4 = Brushes.Black;
        [Description("Bit 4 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 4)")]
        public Brush property_BackColorUsual_Bit4
        {
            get
            {
                return brush_BackColor_Usual_Bit4;
            }
            set
            {
                brush_BackColor_Usual_Bit4 = value;
                change_ShowColor();
            }
        }


        //----------------------------
        // Bit3
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public bool property_ToolTipEnableBit3
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit3);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit3, value);
            }
        }
        private void OnPropertyproperty_ToolTipEnableBit3Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Bit 3 tooltip switch, written straight to clsBindBit3.
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_3, (bool)e.NewValue);
        }

        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public string property_ToolTipTextBit3
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit3);
            }
            set
            {
                SetValue(PropertyToolTipTextBit3, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit3Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 3 selects clsBindBit3.
            set_StringToolTipText(3, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public Brush property_BrushColorBorderBit3
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit3);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit3, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderBit3Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Repaint for a new bit 3 border brush, which matters only in per-bit mode.
            change_ShowColor();
        }

        /// <summary>
        /// Per-bit colours for bit 3, character 4 of the binary string.
        /// </summary>
        [Description("Bit 3 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public bool property_UseShowPieceBit3
        {
            get
            {
                return bl_UseShowPieceBit3;
            }
            set
            {
                bl_UseShowPieceBit3 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public bool property_NoUseCheck_Bit3
        {
            get
            {
                return bl_NoUseCheck_Bit3;
            }
            set
            {
                bl_NoUseCheck_Bit3 = value;
                // Stores the unused flag in clsBindBit3, then repaints.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_3, bl_NoUseCheck_Bit3);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 3 text colour for an unchanged "1" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_1_Bit3 = Brushes.White;
        [Description("Bit 3 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public Brush property_TextColor1_Bit3
        {
            get
            {
                return brush_TextColor_1_Bit3;
            }
            set
            {
                brush_TextColor_1_Bit3 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 3 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit3 = Brushes.DeepSkyBlue;
        [Description("Bit 3 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public Brush property_TextColor0_Bit3
        {
            get
            {
                return brush_TextColor_0_Bit3;
            }
            set
            {
                brush_TextColor_0_Bit3 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 3 background for a changed digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit3 = Brushes.Lime;
        [Description("Bit 3 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public Brush property_BackColorRenew_Bit3
        {
            get
            {
                return brush_BackColor_Renew_Bit3;
            }
            set
            {
                brush_BackColor_Renew_Bit3 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 3 background for an unchanged digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit3 = Brushes.Black;
        [Description("Bit 3 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 3)")]
        public Brush property_BackColorUsual_Bit3
        {
            get
            {
                return brush_BackColor_Usual_Bit3;
            }
            set
            {
                brush_BackColor_Usual_Bit3 = value;
                change_ShowColor();
            }
        }


        //----------------------------
        // Bit2
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public bool property_ToolTipEnableBit2
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit2);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit2, value);
            }
        }
        private void OnPropertyproperty_ToolTipEnableBit2Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Bit 2 tooltip switch, written straight to clsBindBit2.
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_2, (bool)e.NewValue);
        }

        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public string property_ToolTipTextBit2
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit2);
            }
            set
            {
                SetValue(PropertyToolTipTextBit2, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit2Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 2 selects clsBindBit2.
            set_StringToolTipText(2, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public Brush property_BrushColorBorderBit2
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit2);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit2, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderBit2Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Repaint for a new bit 2 border brush, which matters only in per-bit mode.
            change_ShowColor();
        }

        /// <summary>
        /// Per-bit colours for bit 2, character 5 of the binary string. In 0xA5 that character is
        /// "1".
        /// </summary>
        [Description("Bit 2 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public bool property_UseShowPieceBit2
        {
            get
            {
                return bl_UseShowPieceBit2;
            }
            set
            {
                bl_UseShowPieceBit2 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public bool property_NoUseCheck_Bit2
        {
            get
            {
                return bl_NoUseCheck_Bit2;
            }
            set
            {
                bl_NoUseCheck_Bit2 = value;
                // Stores the unused flag in clsBindBit2, then repaints.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_2, bl_NoUseCheck_Bit2);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 2 text colour for an unchanged "1" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_1_Bit2 = Brushes.White;
        [Description("Bit 2 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public Brush property_TextColor1_Bit2
        {
            get
            {
                return brush_TextColor_1_Bit2;
            }
            set
            {
                brush_TextColor_1_Bit2 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 2 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit2 = Brushes.DeepSkyBlue;
        [Description("Bit 2 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public Brush property_TextColor0_Bit2
        {
            get
            {
                return brush_TextColor_0_Bit2;
            }
            set
            {
                brush_TextColor_0_Bit2 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 2 background for a changed digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit2 = Brushes.Lime;
        [Description("Bit 2 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public Brush property_BackColorRenew_Bit2
        {
            get
            {
                return brush_BackColor_Renew_Bit2;
            }
            set
            {
                brush_BackColor_Renew_Bit2 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 2 background for an unchanged digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit2 = Brushes.Black;
        [Description("Bit 2 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 2)")]
        public Brush property_BackColorUsual_Bit2
        {
            get
            {
                return brush_BackColor_Usual_Bit2;
            }
            set
            {
                brush_BackColor_Usual_Bit2 = value;
                change_ShowColor();
            }
        }


        //----------------------------
        // Bit1
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public bool property_ToolTipEnableBit1
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit1);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit1, value);
            }
        }
        private void OnPropertyproperty_ToolTipEnableBit1Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Bit 1 tooltip switch, written straight to clsBindBit1.
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_1, (bool)e.NewValue);
        }

        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public string property_ToolTipTextBit1
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit1);
            }
            set
            {
                SetValue(PropertyToolTipTextBit1, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit1Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 1 selects clsBindBit1.
            set_StringToolTipText(1, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public Brush property_BrushColorBorderBit1
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit1);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit1, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderBit1Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Repaint for a new bit 1 border brush, which matters only in per-bit mode.
            change_ShowColor();
        }

        /// <summary>
        /// Per-bit colours for bit 1, character 6 of the binary string.
        /// </summary>
        [Description("Bit 1 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public bool property_UseShowPieceBit1
        {
            get
            {
                return bl_UseShowPieceBit1;
            }
            set
            {
                bl_UseShowPieceBit1 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public bool property_NoUseCheck_Bit1
        {
            get
            {
                return bl_NoUseCheck_Bit1;
            }
            set
            {
                bl_NoUseCheck_Bit1 = value;
                // Stores the unused flag in clsBindBit1, then repaints.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_1, bl_NoUseCheck_Bit1);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 1 text colour for an unchanged "1" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_1_Bit1 = Brushes.White;
        [Description("Bit 1 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public Brush property_TextColor1_Bit1
        {
            get
            {
                return brush_TextColor_1_Bit1;
            }
            set
            {
                brush_TextColor_1_Bit1 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 1 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit1 = Brushes.DeepSkyBlue;
        [Description("Bit 1 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public Brush property_TextColor0_Bit1
        {
            get
            {
                return brush_TextColor_0_Bit1;
            }
            set
            {
                brush_TextColor_0_Bit1 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 1 background for a changed digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit1 = Brushes.Lime;
        [Description("Bit 1 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public Brush property_BackColorRenew_Bit1
        {
            get
            {
                return brush_BackColor_Renew_Bit1;
            }
            set
            {
                brush_BackColor_Renew_Bit1 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 1 background for an unchanged digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit1 = Brushes.Black;
        [Description("Bit 1 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 1)")]
        public Brush property_BackColorUsual_Bit1
        {
            get
            {
                return brush_BackColor_Usual_Bit1;
            }
            set
            {
                brush_BackColor_Usual_Bit1 = value;
                change_ShowColor();
            }
        }

        //----------------------------
        // Bit0
        //----------------------------
        [Description("ツールチップ表示の有無\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public bool property_ToolTipEnableBit0
        {
            get
            {
                return (bool)GetValue(PropertyToolTipEnableBit0);
            }
            set
            {
                SetValue(PropertyToolTipEnableBit0, value);
            }
        }
        private void OnPropertyproperty_ToolTipEnableBit0Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Bit 0 tooltip switch, written straight to clsBindBit0.
            set_BoolToolTipEnable(DEF_BIT_NAME.Bit_0, (bool)e.NewValue);
        }

        [Description("ツールチップに表示する文字\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public string property_ToolTipTextBit0
        {
            get
            {
                return (string)GetValue(PropertyToolTipTextBit0);
            }
            set
            {
                SetValue(PropertyToolTipTextBit0, value);
            }
        }
        private void OnPropertyproperty_ToolTipTextBit0Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The int 0 selects clsBindBit0.
            set_StringToolTipText(0, (string)e.NewValue);
        }

        [Description("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public Brush property_BrushColorBorderBit0
        {
            get
            {
                return (Brush)GetValue(PropertyBrushColorBorderBit0);
            }
            set
            {
                SetValue(PropertyBrushColorBorderBit0, value);
            }
        }
        private void OnPropertyproperty_brushColorBorderBit0Changed(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // Repaint for a new bit 0 border brush, which matters only in per-bit mode.
            change_ShowColor();
        }

        /// <summary>
        /// Per-bit colours for bit 0, the last character of the binary string. 0xA5 ends in "1", so
        /// bit 0 is set.
        /// </summary>
        [Description("Bit 0 の個別指定表示の有無 (true = 有効)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public bool property_UseShowPieceBit0
        {
            get
            {
                return bl_UseShowPieceBit0;
            }
            set
            {
                bl_UseShowPieceBit0 = value;
                change_ShowColor();
            }
        }

        [Description("ビット情報の使用／未使用を設定 (true = 未使用)"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public bool property_NoUseCheck_Bit0
        {
            get
            {
                return bl_NoUseCheck_Bit0;
            }
            set
            {
                bl_NoUseCheck_Bit0 = value;
                // Stores the unused flag in clsBindBit0, then repaints. An odd byte such as 0x01
                // then shows bit 0 on red.
                set_BoolNoUseCheck(DEF_BIT_NAME.Bit_0, bl_NoUseCheck_Bit0);
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 0 text colour for an unchanged "1" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_1_Bit0 = Brushes.White;
        [Description("Bit 0 の『１』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public Brush property_TextColor1_Bit0
        {
            get
            {
                return brush_TextColor_1_Bit0;
            }
            set
            {
                brush_TextColor_1_Bit0 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 0 text colour for an unchanged "0" in per-bit mode.
        /// </summary>
        private Brush brush_TextColor_0_Bit0 = Brushes.DeepSkyBlue;
        [Description("Bit 0 の『０』の文字色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public Brush property_TextColor0_Bit0
        {
            get
            {
                return brush_TextColor_0_Bit0;
            }
            set
            {
                brush_TextColor_0_Bit0 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 0 background for a changed digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Renew_Bit0 = Brushes.Lime;
        [Description("Bit 0 の文字が更新した時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public Brush property_BackColorRenew_Bit0
        {
            get
            {
                return brush_BackColor_Renew_Bit0;
            }
            set
            {
                brush_BackColor_Renew_Bit0 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Bit 0 background for an unchanged digit in per-bit mode.
        /// </summary>
        private Brush brush_BackColor_Usual_Bit0 = Brushes.Black;
        [Description("Bit 0 の通常時の背景色"),
        Browsable(true)]
        [CategoryAttribute("オリジナル (Bit 0)")]
        public Brush property_BackColorUsual_Bit0
        {
            get
            {
                return brush_BackColor_Usual_Bit0;
            }
            set
            {
                brush_BackColor_Usual_Bit0 = value;
                change_ShowColor();
            }
        }

        /// <summary>
        /// Read-only: strVersion is set in the constructor and there is no setter, so a designer
        /// can show the value but not change it.
        /// </summary>
        [Description("Version情報"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public string property_Version
        {
            get
            {
                return strVersion;
            }
        }

        /// <summary>
        /// Read-only title string set in the constructor.
        /// </summary>
        [Description("タイトル名"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public string property_Title
        {
            get
            {
                return strTitle;
            }
        }

        /// <summary>
        /// Read-only string that the constructor fills from this.ToString().
        /// </summary>
        [Description("プロダクト名"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public string property_Product
        {
            get
            {
                return strProduct;
            }
        }

        /// <summary>
        /// Read-only string set in the constructor.
        /// </summary>
        [Description("作成者"),
        Browsable(true)]
        [CategoryAttribute("オリジナル")]
        public string property_Description
        {
            get
            {
                return strDescription;
            }
        }


        /// <summary>
        /// Single-bit masks, each equal to 1 shifted left by the bit number. Bit_5 is 1 &lt;&lt; 5
        /// = 0x20 = 32, and 0xA5 &amp; Bit_5 gives 0x20, not zero, because bit 5 of 10100101 is
        /// set.
        /// </summary>
        public enum DEF_BIT_FIELD
        {
            Bit_7 = 0x80,
            Bit_6 = 0x40,
            Bit_5 = 0x20,
            Bit_4 = 0x10,
            Bit_3 = 0x08,
            Bit_2 = 0x04,
            Bit_1 = 0x02,
            Bit_0 = 0x01
        }

        /// <summary>
        /// Bit positions 0 to 7 plus Bit_All = -1. set_BoolNoUseCheck and set_BoolToolTipEnable
        /// have no case for Bit_All, so passing it changes nothing.
        /// </summary>
        public enum DEF_BIT_NAME
        {
            Bit_7 = 7,
            Bit_6 = 6,
            Bit_5 = 5,
            Bit_4 = 4,
            Bit_3 = 3,
            Bit_2 = 2,
            Bit_1 = 1,
            Bit_0 = 0,
            Bit_All = -1
        }

        /// <summary>
        /// Input styles stored as NumberStyles values, so a plain cast converts them for
        /// byte.TryParse.
        /// </summary>
        public enum DEF_NUMBER_STYLE
        {
            入力_16進 = (int)System.Globalization.NumberStyles.AllowHexSpecifier,
            入力_10進 = (int)System.Globalization.NumberStyles.AllowLeadingSign,
        }

        /// <summary>
        /// Reference display base. create_ShowStyleFormat tests only for 表示_10進, so every other
        /// value, including casts outside the two members, gets hex.
        /// </summary>
        public enum DEF_SHOW_STYLE
        {
            表示_16進 = 1,
            表示_10進 = 0
        }


        /// <summary>
        /// Binding source for the reference value column: its text, column width, column span and
        /// base suffix. Each setter raises PropertyChanged with its own name so bound elements
        /// refresh, even when the new value equals the old.
        /// </summary>
        internal class classBindData : INotifyPropertyChanged
        {
            private string strShowData;
            private GridLength gridLength_Refer;
            private int iColumnSpan_Refer;
            private string strBaseRefer;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged only if something has subscribed. The string passed must
            /// equal the property name, so renaming a bind_ property means changing its string too.
            /// </summary>
            private void NotifyPropertyChanged(String info)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

            /// <summary>
            /// Reference text: the formatted byte, or the raw input when set_StringData cannot
            /// parse it.
            /// </summary>
            public string bind_ReferValue
            {
                set
                {
                    strShowData = value;
                    NotifyPropertyChanged("bind_ReferValue");
                }
                get
                {
                    return strShowData;
                }
            }

            /// <summary>
            /// Width of the reference column: 4 star units when shown and a fixed 0 when hidden, as
            /// set by change_ShowReferValue.
            /// </summary>
            public GridLength bind_GridLength_Refer
            {
                set
                {
                    gridLength_Refer = value;
                    NotifyPropertyChanged("bind_GridLength_Refer");
                }
                get
                {
                    return gridLength_Refer;
                }
            }

            /// <summary>
            /// Column span of the reference text: 2 in decimal mode for the three-character value,
            /// 1 in hex mode.
            /// </summary>
            public int bind_ColumnSpan_Refer
            {
                set
                {
                    iColumnSpan_Refer = value;
                    NotifyPropertyChanged("bind_ColumnSpan_Refer");
                }
                get
                {
                    return iColumnSpan_Refer;
                }
            }

            /// <summary>
            /// Suffix after the value: "h" in hex mode, empty in decimal mode.
            /// </summary>
            public string bind_Base_Refer
            {
                set
                {
                    strBaseRefer = value;
                    NotifyPropertyChanged("bind_Base_Refer");
                }
                get
                {
                    return strBaseRefer;
                }
            }

            /// <summary>
            /// Pass-through that lets callers use the same set_Data name as classBindBit.
            /// </summary>
            public void set_Data(string strData)
            {
                bind_ReferValue = strData;
            }

            /// <summary>
            /// Defaults match the control's starting state of hex mode with the column shown; "00"
            /// is what the hex format gives for byte 0.
            /// </summary>
            public classBindData()
            {
                strShowData = "00";
                gridLength_Refer = new GridLength(4, GridUnitType.Star);
                iColumnSpan_Refer = 1;
                strBaseRefer = "h";
            }
        }

        /// <summary>
        /// Binding source for one digit: its character, text and background brushes, border,
        /// padding and tooltip. It keeps the last shown character in strShowData, so set_Data can
        /// tell a changed digit from an unchanged one.
        /// </summary>
        internal class classBindBit : INotifyPropertyChanged
        {
            private string strShowData;

            /// <summary>
            /// brushColorText and brushColorBack are the live brushes exposed to bindings. The _1,
            /// _0, _Renew and _Usual fields are the palette that set_Data chooses from.
            /// </summary>
            private Brush brushColorText;
            private Brush brushColorText_1;
            private Brush brushColorText_0;
            private Brush brushColorBack;
            private Brush brushColorBack_Renew;
            private Brush brushColorBack_Usual;
            /// <summary>
            /// brushColorBorder is what bind_ColorBorder exposes. brushColorBorder_Click receives
            /// the border brush passed to renew_ColorSetting, and the constructor seeds
            /// brushColorBorder from it.
            /// </summary>
            private Brush brushColorBorder;
            private Brush brushColorBorder_Click;

            private bool blToolTipEnable;
            private string strToolTipText;

            /// <summary>
            /// Flag stored by set_NoUseCheck. It switches set_Data from the changed/unchanged
            /// scheme to the red/dark-gray scheme.
            /// </summary>
            private bool blNoUseCheck;

            /// <summary>
            /// The starting border and padding equal the hidden-border values that
            /// change_brushColorBorder restores, so before any click every digit has the same
            /// layout.
            /// </summary>
            private Thickness tBorderThickness = new Thickness(0, 0, 0, 0);
            private Thickness tPadding = new Thickness(-2, 0, -2, 0);

            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(String info)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

            /// <summary>
            /// The character shown: "0" or "1" from set_ByteData, or "?" from set_StringData.
            /// </summary>
            public string bind_Value
            {
                set
                {
                    strShowData = value;
                    NotifyPropertyChanged("bind_Value");
                }
                get
                {
                    return strShowData;
                }
            }

            /// <summary>
            /// Current text brush, chosen by set_Data.
            /// </summary>
            public Brush bind_ColorValue
            {
                set
                {
                    brushColorText = value;
                    NotifyPropertyChanged("bind_ColorValue");
                }
                get
                {
                    return brushColorText;
                }
            }

            /// <summary>
            /// Current background brush, chosen by set_Data.
            /// </summary>
            public Brush bind_ColorBack
            {
                set
                {
                    brushColorBack = value;
                    NotifyPropertyChanged("bind_ColorBack");
                }
                get
                {
                    return brushColorBack;
                }
            }

            /// <summary>
            /// Border brush, written only by change_brushColorBorder when it shows a border.
            /// </summary>
            public Brush bind_ColorBorder
            {
                set
                {
                    brushColorBorder = value;
                    NotifyPropertyChanged("bind_ColorBorder");
                }
                get
                {
                    return brushColorBorder;
                }
            }

            /// <summary>
            /// 0 while the border is hidden and 1 while it is shown.
            /// </summary>
            public Thickness bind_BorderThickness
            {
                set
                {
                    tBorderThickness = value;
                    NotifyPropertyChanged("bind_BorderThickness");
                }
                get
                {
                    return tBorderThickness;
                }
            }

            /// <summary>
            /// Padding that goes with the border state: (-2,0,-2,0) without a border, (-3,-1,-3,-1)
            /// with one.
            /// </summary>
            public Thickness bind_Padding
            {
                set
                {
                    tPadding = value;
                    NotifyPropertyChanged("bind_Padding");
                }
                get
                {
                    return tPadding;
                }
            }

            /// <summary>
            /// Tooltip switch, written by set_BoolToolTipEnable.
            /// </summary>
            public bool bind_ToolTipEnable
            {
                set
                {
                    blToolTipEnable = value;
                    NotifyPropertyChanged("bind_ToolTipEnable");
                }
                get
                {
                    return blToolTipEnable;
                }
            }

            /// <summary>
            /// Tooltip text after backslash-n conversion, or the raw default copied by the
            /// constructor.
            /// </summary>
            public string bind_ToolTipText
            {
                set
                {
                    strToolTipText = value;
                    NotifyPropertyChanged("bind_ToolTipText");
                }
                get
                {
                    return strToolTipText;
                }
            }


            /// <summary>
            /// Starts showing "0" in the usual palette, matching the byte default of 0. A first
            /// set_Data("0") then counts as unchanged and keeps the usual colours, while a first
            /// set_Data("1") is highlighted.
            /// </summary>
            public classBindBit()
            {
                strShowData = "0";
                brushColorText_1 = Brushes.White;
                brushColorText_0 = Brushes.DeepSkyBlue;
                brushColorBack_Renew = Brushes.Lime;
                brushColorBack_Usual = Brushes.Black;
                brushColorBorder_Click = Brushes.Red;

                brushColorText = brushColorText_0;
                brushColorBack = brushColorBack_Usual;
                brushColorBorder = brushColorBorder_Click;
            }

            /// <summary>
            /// Replaces the palette, then re-runs set_Data with the current character so the new
            /// brushes apply at once. The character equals itself, so a normal bit always lands in
            /// the unchanged branch and loses a pending renew highlight.
            /// </summary>
            public void renew_ColorSetting(Brush brush_Text1, Brush brush_Text0, Brush brush_BackRenew, Brush brush_BackUsual, Brush brush_Border)
            {
                brushColorText_1 = brush_Text1;
                brushColorText_0 = brush_Text0;
                brushColorBack_Renew = brush_BackRenew;
                brushColorBack_Usual = brush_BackUsual;
                brushColorBorder_Click = brush_Border;
                set_Data(strShowData);
            }

            /// <summary>
            /// Picks brushes by comparing strData with the previous character before storing it.
            /// bind_Value is assigned last so that the comparison still sees the old value.
            /// </summary>
            public void set_Data(string strData)
            {


                // Normal bit: a changed character gets the renew background with black text, and
                // an unchanged one gets the usual background with the "0" or "1" text colour.
                // Example with default brushes: previous "0", new "1" gives Lime with black text;
                // the same "1" again gives Black with White text.
                if (blNoUseCheck == false)
                {
                    if (strData != strShowData)
                    {
                        bind_ColorBack = brushColorBack_Renew;
                        bind_ColorValue = Brushes.Black;
                    }
                    else
                    {
                        bind_ColorBack = brushColorBack_Usual;

                        // Any character other than "0", including "?", takes the "1" colour.
                        if (strData == "0")
                        {
                            bind_ColorValue = brushColorText_0;
                        }
                        else
                        {
                            bind_ColorValue = brushColorText_1;
                        }
                    }
                }
                else
                {
                    // Unused bit: a set bit, or "?", gets a red background, and a clear bit is
                    // dimmed to dark gray on the usual background, whether or not it changed.
                    if (strData != "0")
                    {
                        bind_ColorBack = Brushes.Red;
                        bind_ColorValue = Brushes.Black;
                    }
                    else
                    {
                        bind_ColorBack = brushColorBack_Usual;
                        bind_ColorValue = Brushes.DarkGray;
                    }
                }

                

                // Stored after the colours are chosen. This write both updates the display and
                // becomes the previous value for the next call.
                bind_Value = strData;
            }

            /// <summary>
            /// Stores the flag only. The colours follow once the caller repaints, which the
            /// property_NoUseCheck_BitN setters do through change_ShowColor.
            /// </summary>
            public void set_NoUseCheck(bool bl_Set)
            {
                blNoUseCheck = bl_Set;
            }
        }

        Brush brush_BackColor_Bit = Brushes.Transparent;

        /// <summary>
        /// One binding object for the reference column and one for each bit. The constructor
        /// attaches each one to its grid as DataContext.
        /// </summary>
        classBindData clsBindData = new classBindData();

        classBindBit clsBindBit7 = new classBindBit();

        classBindBit clsBindBit6 = new classBindBit();

        classBindBit clsBindBit5 = new classBindBit();

        classBindBit clsBindBit4 = new classBindBit();

        classBindBit clsBindBit3 = new classBindBit();

        classBindBit clsBindBit2 = new classBindBit();

        classBindBit clsBindBit1 = new classBindBit();

        classBindBit clsBindBit0 = new classBindBit();

        public WpfUcl_ShowBinary()
        {
            // InitializeComponent must run first because it creates grid_Main and the grid_BitN
            // elements that receive the DataContexts below.
            InitializeComponent();
            grid_Main.DataContext = clsBindData;
            // Each grid gets the object that set_ByteData updates for that bit position. Swapping
            // two of these lines would put digits in the wrong places.
            grid_Bit7.DataContext = clsBindBit7;
            grid_Bit6.DataContext = clsBindBit6;
            grid_Bit5.DataContext = clsBindBit5;
            grid_Bit4.DataContext = clsBindBit4;
            grid_Bit3.DataContext = clsBindBit3;
            grid_Bit2.DataContext = clsBindBit2;
            grid_Bit1.DataContext = clsBindBit1;
            grid_Bit0.DataContext = clsBindBit0;

            //----------------------------
            // Version情報
            //----------------------------
            strVersion = "1.4.1.0";
            strTitle = "２進数データ表示用コントロール";
            strProduct = this.ToString();
            strDescription = "SystemDev_T.Example";

            //----------------------------
            // カラー設定
            //----------------------------
            change_ShowColor();

            //----------------------------
            // ツールチップ テキスト
            //----------------------------
            clsBindBit0.bind_ToolTipText = this.property_ToolTipTextBit0.ToString();
            // The tooltip text defaults never pass through the change callbacks, so they are
            // copied here. Unlike set_StringToolTipText, this copy does not convert backslash-n;
            // the defaults do not contain one.
            clsBindBit1.bind_ToolTipText = this.property_ToolTipTextBit1.ToString();
            clsBindBit2.bind_ToolTipText = this.property_ToolTipTextBit2.ToString();
            clsBindBit3.bind_ToolTipText = this.property_ToolTipTextBit3.ToString();
            clsBindBit4.bind_ToolTipText = this.property_ToolTipTextBit4.ToString();
            clsBindBit5.bind_ToolTipText = this.property_ToolTipTextBit5.ToString();
            clsBindBit6.bind_ToolTipText = this.property_ToolTipTextBit6.ToString();
            clsBindBit7.bind_ToolTipText = this.property_ToolTipTextBit7.ToString();
        }

        /// <summary>
        /// Public way to show a byte without going through property_Data. It calls set_ByteData
        /// directly, so the same byte twice in a row is still processed and the second call clears
        /// the renew highlight. property_Data and bytData keep their earlier values.
        /// </summary>
        public void method_SetData(byte bytBuff)
        {
            set_ByteData(bytBuff);
        }

        private void create_ShowStyleFormat()
        {
            // Decimal uses width 3, right-aligned, so 7 becomes "  7" and 255 becomes "255", and
            // spans two columns with no suffix. Every other value falls to two hex digits with the
            // "h" suffix.
            if (i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進)
            {
                strShowStyleFormat = "{0,3:D}";
                clsBindData.bind_ColumnSpan_Refer = 2;
                clsBindData.bind_Base_Refer = "";
            }
            else
            {
                strShowStyleFormat = "{0,2:X2}";
                clsBindData.bind_ColumnSpan_Refer = 1;
                clsBindData.bind_Base_Refer = "h";
            }
        }

        private void change_ShowReferValue()
        {
            // Shown gives the reference column 4 star units, the same as the classBindData
            // default; hidden gives a fixed width of 0 so the column collapses.
            if (bl_UseShowReferHex == true)
            {
                clsBindData.bind_GridLength_Refer = new GridLength(4, GridUnitType.Star);
            }
            else
            {
                clsBindData.bind_GridLength_Refer = new GridLength(0);
            }
        }

        private void change_ShowColor()
        {
            // Each bit chooses its per-bit set or the shared set on its own, and every call renews
            // all eight digits. Changing one bit's colour therefore also resets the renew
            // highlight on the other seven, and a flagged bit is re-evaluated under its unused
            // scheme.
            if (bl_UseShowPieceBit7 == true)
            {
                clsBindBit7.renew_ColorSetting(brush_TextColor_1_Bit7, brush_TextColor_0_Bit7, brush_BackColor_Renew_Bit7, brush_BackColor_Usual_Bit7, property_BrushColorBorderBit7);
            }
            else
            {
                // Shared path: the border argument is brush_BrushColorBorder, which the
                // property_BrushColorBorder callback keeps in step.
                clsBindBit7.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }

            if (bl_UseShowPieceBit6 == true)
            {
                clsBindBit6.renew_ColorSetting(brush_TextColor_1_Bit6, brush_TextColor_0_Bit6, brush_BackColor_Renew_Bit6, brush_BackColor_Usual_Bit6, property_BrushColorBorderBit6);
            }
            else
            {
                clsBindBit6.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }

            if (bl_UseShowPieceBit5 == true)
            {
                clsBindBit5.renew_ColorSetting(brush_TextColor_1_Bit5, brush_TextColor_0_Bit5, brush_BackColor_Renew_Bit5, brush_BackColor_Usual_Bit5, property_BrushColorBorderBit5);
            }
            else
            {
                clsBindBit5.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }

            if (bl_UseShowPieceBit4 == true)
            {
                clsBindBit4.renew_ColorSetting(brush_TextColor_1_Bit4, brush_TextColor_0_Bit4, brush_BackColor_Renew_Bit4, brush_BackColor_Usual_Bit4, property_BrushColorBorderBit4);
            }
            else
            {
                clsBindBit4.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }

            if (bl_UseShowPieceBit3 == true)
            {
                clsBindBit3.renew_ColorSetting(brush_TextColor_1_Bit3, brush_TextColor_0_Bit3, brush_BackColor_Renew_Bit3, brush_BackColor_Usual_Bit3, property_BrushColorBorderBit3);
            }
            else
            {
                clsBindBit3.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }

            if (bl_UseShowPieceBit2 == true)
            {
                clsBindBit2.renew_ColorSetting(brush_TextColor_1_Bit2, brush_TextColor_0_Bit2, brush_BackColor_Renew_Bit2, brush_BackColor_Usual_Bit2, property_BrushColorBorderBit2);
            }
            else
            {
                clsBindBit2.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }

            if (bl_UseShowPieceBit1 == true)
            {
                clsBindBit1.renew_ColorSetting(brush_TextColor_1_Bit1, brush_TextColor_0_Bit1, brush_BackColor_Renew_Bit1, brush_BackColor_Usual_Bit1, property_BrushColorBorderBit1);
            }
            else
            {
                clsBindBit1.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }

            if (bl_UseShowPieceBit0 == true)
            {
                clsBindBit0.renew_ColorSetting(brush_TextColor_1_Bit0, brush_TextColor_0_Bit0, brush_BackColor_Renew_Bit0, brush_BackColor_Usual_Bit0, property_BrushColorBorderBit0);
            }
            else
            {
                clsBindBit0.renew_ColorSetting(brush_TextColor_1, brush_TextColor_0, brush_BackColor_Renew, brush_BackColor_Usual, brush_BrushColorBorder);
            }
        }

        private void set_StringData(string strBuff)
        {
            // Parses text using the current number style and the culture's number format. In
            // decimal, "165" and "+165" are accepted; in hex, "A5" and "a5" are accepted but
            // "0xA5" is not; "256" overflows a byte and fails. A failure shows "?" in every digit
            // and puts the raw text in the reference column.
            byte bytBuff;

            //入力値がbyte型に変換可能か確認
            //変換できれば
            if (byte.TryParse(strBuff, numberStyleFormat, System.Globalization.NumberFormatInfo.CurrentInfo, out bytBuff) == true)
            {
                //被変換関数に入れて文字を返す。
                set_ByteData(bytBuff);
            }
            else
            {
                //変換できない時には、クリアする
                clsBindBit7.set_Data("?");
                // "?" goes through set_Data like a digit. It counts as a change when it first
                // appears and then shows in the "1" colour, or in red on a bit flagged unused.
                clsBindBit6.set_Data("?");
                clsBindBit5.set_Data("?");
                clsBindBit4.set_Data("?");
                clsBindBit3.set_Data("?");
                clsBindBit2.set_Data("?");
                clsBindBit1.set_Data("?");
                clsBindBit0.set_Data("?");
                //参考値も同じ処理を行う
                clsBindData.set_Data(strBuff);
            }
        }

        private void set_ByteData(byte bBuff)
        {
            // Builds an eight-character string, most significant bit first. 0xA5 = 165 gives
            // "10100101", which PadLeft leaves unchanged; 5 gives "101", padded to "00000101", so
            // index 0 is still bit 7.
            string strData;

             //2進数の文字列に変換
            strData = Convert.ToString(bBuff, 2).PadLeft(8,'0');

            //8bit文字を分割して、個別に設定する。
            clsBindBit7.set_Data(strData.Substring(0, 1));
            // Character i holds bit 7 - i, so bit 6 is character 1 and bit 0 is character 7.
            clsBindBit6.set_Data(strData.Substring(1, 1));
            clsBindBit5.set_Data(strData.Substring(2, 1));
            clsBindBit4.set_Data(strData.Substring(3, 1));
            clsBindBit3.set_Data(strData.Substring(4, 1));
            clsBindBit2.set_Data(strData.Substring(5, 1));
            clsBindBit1.set_Data(strData.Substring(6, 1));
            clsBindBit0.set_Data(strData.Substring(7, 1));

            // The reference text uses the current strShowStyleFormat: 165 becomes "A5" in hex mode
            // or "165" in decimal mode.
            clsBindData.set_Data(string.Format(this.strShowStyleFormat, bBuff));
        }

        private void set_BoolNoUseCheck(DEF_BIT_NAME iBit, bool blEnable)
        {
            // Maps the enum to its bit object and stores only the flag. A value without a case,
            // such as Bit_All, matches nothing and changes nothing.
            switch (iBit)
            {
                case DEF_BIT_NAME.Bit_7:
                    clsBindBit7.set_NoUseCheck(blEnable);
                    break;

                case DEF_BIT_NAME.Bit_6:
                    clsBindBit6.set_NoUseCheck(blEnable);
                    break;

                case DEF_BIT_NAME.Bit_5:
                    clsBindBit5.set_NoUseCheck(blEnable);
                    break;

                case DEF_BIT_NAME.Bit_4:
                    clsBindBit4.set_NoUseCheck(blEnable);
                    break;

                case DEF_BIT_NAME.Bit_3:
                    clsBindBit3.set_NoUseCheck(blEnable);
                    break;

                case DEF_BIT_NAME.Bit_2:
                    clsBindBit2.set_NoUseCheck(blEnable);
                    break;

                case DEF_BIT_NAME.Bit_1:
                    clsBindBit1.set_NoUseCheck(blEnable);
                    break;

                case DEF_BIT_NAME.Bit_0:
                    clsBindBit0.set_NoUseCheck(blEnable);
                    break;
            }
        }

        private void set_BoolToolTipEnable(DEF_BIT_NAME iBit, bool blEnable)
        {
            // Writes the switch straight to the binding object, which raises PropertyChanged
            // itself, so no repaint call is needed.
            switch (iBit)
            {
                case DEF_BIT_NAME.Bit_7:
                    clsBindBit7.bind_ToolTipEnable = blEnable;
                    break;

                case DEF_BIT_NAME.Bit_6:
                    clsBindBit6.bind_ToolTipEnable = blEnable;
                    break;

                case DEF_BIT_NAME.Bit_5:
                    clsBindBit5.bind_ToolTipEnable = blEnable;
                    break;

                case DEF_BIT_NAME.Bit_4:
                    clsBindBit4.bind_ToolTipEnable = blEnable;
                    break;

                case DEF_BIT_NAME.Bit_3:
                    clsBindBit3.bind_ToolTipEnable = blEnable;
                    break;

                case DEF_BIT_NAME.Bit_2:
                    clsBindBit2.bind_ToolTipEnable = blEnable;
                    break;

                case DEF_BIT_NAME.Bit_1:
                    clsBindBit1.bind_ToolTipEnable = blEnable;
                    break;

                case DEF_BIT_NAME.Bit_0:
                    clsBindBit0.bind_ToolTipEnable = blEnable;
                    break;
            }
        }

        private void set_StringToolTipText(int iBit, string strText)
        {
            string strWorkLine;
            // A typed backslash followed by n becomes a real newline, so "Bit 3\nReady" entered
            // that way shows on two lines.
            strWorkLine = strText.Replace("\\n", "\n");
            // Switches on a plain int from 0 to 7; any other number matches no case and nothing
            // changes.
            switch(iBit)
            {
                case 7:
                    clsBindBit7.bind_ToolTipText = strWorkLine;
                    break;

                case 6:
                    clsBindBit6.bind_ToolTipText = strWorkLine;
                    break;

                case 5:
                    clsBindBit5.bind_ToolTipText = strWorkLine;
                    break;

                case 4:
                    clsBindBit4.bind_ToolTipText = strWorkLine;
                    break;

                case 3:
                    clsBindBit3.bind_ToolTipText = strWorkLine;
                    break;

                case 2:
                    clsBindBit2.bind_ToolTipText = strWorkLine;
                    break;

                case 1:
                    clsBindBit1.bind_ToolTipText = strWorkLine;
                    break;

                case 0:
                    clsBindBit0.bind_ToolTipText = strWorkLine;
                    break;
            }
        }

        private void change_brushColorBorder(int iBit)
        {
            //枠色の変化が許可されていたら
            if (blEnableColorBorder == true)
            {
                // Toggle for one bit. The first click shows a 1-unit border and reduces the
                // padding by 1 on every side, from (-2,0) to (-3,-1); the next click restores a
                // zero border and the original padding. The brush is always the per-bit
                // property_BrushColorBorderBitN, read at the moment the border is shown.
                switch (iBit)
                {
                    case 0:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit0 == false)
                        {
                            //変化枠を表示する
                            clsBindBit0.bind_BorderThickness = new Thickness(1);
                            // The padding shrinks by 1 on each side, matching the 1-unit border
                            // width.
                            clsBindBit0.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit0.bind_ColorBorder = property_BrushColorBorderBit0;
                            blColorBorderBit0 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit0.bind_BorderThickness = new Thickness(0);
                            // Hiding leaves bind_ColorBorder unchanged; the next show overwrites
                            // it.
                            clsBindBit0.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit0 = false;
                        }
                        break;

                    // Bit 1 case, using the same toggle with blColorBorderBit1 as its state.
                    case 1:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit1 == false)
                        {
                            //変化枠を表示する
                            clsBindBit1.bind_BorderThickness = new Thickness(1);
                            clsBindBit1.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit1.bind_ColorBorder = property_BrushColorBorderBit1;
                            blColorBorderBit1 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit1.bind_BorderThickness = new Thickness(0);
                            clsBindBit1.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit1 = false;
                        }
                        break;

                    // Bit 2 case, with blColorBorderBit2 as its state.
                    case 2:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit2 == false)
                        {
                            //変化枠を表示する
                            clsBindBit2.bind_BorderThickness = new Thickness(1);
                            clsBindBit2.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit2.bind_ColorBorder = property_BrushColorBorderBit2;
                            blColorBorderBit2 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit2.bind_BorderThickness = new Thickness(0);
                            clsBindBit2.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit2 = false;
                        }
                        break;

                    // Bit 3 case, with blColorBorderBit3 as its state.
                    case 3:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit3 == false)
                        {
                            //変化枠を表示する
                            clsBindBit3.bind_BorderThickness = new Thickness(1);
                            clsBindBit3.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit3.bind_ColorBorder = property_BrushColorBorderBit3;
                            blColorBorderBit3 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit3.bind_BorderThickness = new Thickness(0);
                            clsBindBit3.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit3 = false;
                        }
                        break;

                    // Bit 4 case, with blColorBorderBit4 as its state.
                    case 4:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit4 == false)
                        {
                            //変化枠を表示する
                            clsBindBit4.bind_BorderThickness = new Thickness(1);
                            clsBindBit4.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit4.bind_ColorBorder = property_BrushColorBorderBit4;
                            blColorBorderBit4 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit4.bind_BorderThickness = new Thickness(0);
                            clsBindBit4.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit4 = false;
                        }
                        break;

                    // Bit 5 case, with blColorBorderBit5 as its state.
                    case 5:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit5 == false)
                        {
                            //変化枠を表示する
                            clsBindBit5.bind_BorderThickness = new Thickness(1);
                            clsBindBit5.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit5.bind_ColorBorder = property_BrushColorBorderBit5;
                            blColorBorderBit5 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit5.bind_BorderThickness = new Thickness(0);
                            clsBindBit5.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit5 = false;
                        }
                        break;

                    // Bit 6 case, with blColorBorderBit6 as its state.
                    case 6:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit6 == false)
                        {
                            //変化枠を表示する
                            clsBindBit6.bind_BorderThickness = new Thickness(1);
                            clsBindBit6.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit6.bind_ColorBorder = property_BrushColorBorderBit6;
                            blColorBorderBit6 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit6.bind_BorderThickness = new Thickness(0);
                            clsBindBit6.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit6 = false;
                        }
                        break;

                    // Bit 7 case, with blColorBorderBit7 as its state. Any index outside 0 to 7
                    // matches no case.
                    case 7:
                        //色変化枠が非表示状態だったらば
                        if (blColorBorderBit7 == false)
                        {
                            //変化枠を表示する
                            clsBindBit7.bind_BorderThickness = new Thickness(1);
                            clsBindBit7.bind_Padding = new Thickness(-3, -1, -3, -1);
                            clsBindBit7.bind_ColorBorder = property_BrushColorBorderBit7;
                            blColorBorderBit7 = true;
                        }
                        else
                        {
                            //変化枠を非表示にする
                            clsBindBit7.bind_BorderThickness = new Thickness(0);
                            clsBindBit7.bind_Padding = new Thickness(-2, 0, -2, 0);
                            blColorBorderBit7 = false;
                        }
                        break;
                }
            }
        }

        private void textBox_Bit0_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 0 selects clsBindBit0 and blColorBorderBit0 in change_brushColorBorder.
            change_brushColorBorder(0);
        }

        private void textBox_Bit1_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 1 selects the bit 1 border toggle.
            change_brushColorBorder(1);
        }

        private void textBox_Bit2_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 2 selects the bit 2 border toggle.
            change_brushColorBorder(2);
        }

        private void textBox_Bit3_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 3 selects the bit 3 border toggle.
            change_brushColorBorder(3);
        }

        private void textBox_Bit4_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 4 selects the bit 4 border toggle.
            change_brushColorBorder(4);
        }

        private void textBox_Bit5_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 5 selects the bit 5 border toggle.
            change_brushColorBorder(5);
        }

        private void textBox_Bit6_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 6 selects the bit 6 border toggle.
            change_brushColorBorder(6);
        }

        private void textBox_Bit7_Value_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Index 7 selects the bit 7 border toggle. Nothing happens while
            // property_EnableColorBorder is false.
            change_brushColorBorder(7);
        }
    }
}
