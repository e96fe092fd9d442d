/*
 * Implements a WPF numeric entry control that keeps one 32-bit value, read either as a signed
 * integer or as a float, and shows it as decimal or hex text through a bound helper object. Values
 * arrive from the dependency property, the public method_SetData overloads, typing, arrow keys,
 * the mouse wheel, the spin buttons or a popup dialog. Each path ends in set_SignedData or
 * set_FloatData, which apply the range rule, format the text, raise the change event and pick
 * colours. Designer properties rebuild the format string and redisplay at once. Range and
 * initial-value setters defer values that conflict with the current bounds and retry them later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace RM645HC {

	/// <summary>
	/// WpfUcl_InputValue.xaml の相互作用ロジック
	/// </summary>
	public partial class WpfUcl_InputValue : UserControl {

		//====================================Update_DP=Eve=====
		//Id
		private const int ID_RANGEMAX = 0;
		private const int ID_RANGEMIN = 1;
		private const int ID_INITIALVALUE = 2;

		//Union
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
		internal struct Union_Data {
			/// <summary>
			/// All fields overlap from offset 0, so writing f_Data and reading ui_Data or i_Data
			/// gives the raw IEEE 754 bits of the float. For example, 1.0f reads back as
			/// 0x3F800000. The two 16-bit halves and four bytes cover the same four bytes, and
			/// their order follows the machine's byte order.
			/// </summary>
			[System.Runtime.InteropServices.FieldOffset(0)]
			public float f_Data;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public uint ui_Data;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public int i_Data;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public ushort us_Data0;
			[System.Runtime.InteropServices.FieldOffset(2)]
			public ushort us_Data1;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public short s_Data0;
			[System.Runtime.InteropServices.FieldOffset(2)]
			public short s_Data1;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public byte ub_Data0;
			[System.Runtime.InteropServices.FieldOffset(1)]
			public byte ub_Data1;
			[System.Runtime.InteropServices.FieldOffset(2)]
			public byte ub_Data2;
			[System.Runtime.InteropServices.FieldOffset(3)]
			public byte ub_Data3;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public byte b_Data0;
			[System.Runtime.InteropServices.FieldOffset(1)]
			public byte b_Data1;
			[System.Runtime.InteropServices.FieldOffset(2)]
			public byte b_Data2;
			[System.Runtime.InteropServices.FieldOffset(3)]
			public byte b_Data3;
		};

		//========Share=Eve=====
		//========Select
		public enum DEF_NUMBER_STYLE : int {
			/// <summary>
			/// Each value is the matching NumberStyles flag cast to int. Only AllowHexSpecifier is
			/// tested by name later, and every other choice ends up parsed with AllowLeadingSign.
			/// </summary>
			入力_16進 = (int)(System.Globalization.NumberStyles.AllowHexSpecifier),
			入力_10進 = (int)(System.Globalization.NumberStyles.None),
			入力_10進_符号有効 = (int)(System.Globalization.NumberStyles.AllowLeadingSign),

		};

		/// <summary>
		/// Type tests compare the stored int with these values, so signed is -1 and float is 0
		/// rather than the enum's usual order.
		/// </summary>
		public enum DEF_NUMBER_TYPE : int {
			型_signed = -1,
			型_float = 0,
		};


		/// <summary>
		/// Hex is 1 and decimal is 0; create_ShowStyleFormat and set_FloatData branch only on
		/// whether the value equals 表示_10進.
		/// </summary>
		public enum DEF_SHOW_STYLE : int {
			表示_16進 = 1,
			表示_10進 = 0,
		};

		//========Share=Eve=====
		//Control_property
		public static readonly DependencyProperty PropertyData = DependencyProperty.Register
		("property_Data", typeof(object), typeof(WpfUcl_InputValue), new PropertyMetadata(0, (sender, e) => {
			((WpfUcl_InputValue)sender).OnPropertyDataChanged(sender, e);
		}));

		/// <summary>
		/// Typed as object so a binding can push a string, a boxed int or a boxed float; the change
		/// callback decides how to read it.
		/// </summary>
		[System.ComponentModel.Browsable(false),
		System.ComponentModel.Description("数値データ")
		]
		public object property_Data {
			get { return GetValue(PropertyData); }
			set { SetValue(PropertyData, value); }
		}

		//=================================Sub_Procedure=Eve=====
		private void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e) {
			// Called from the static change callback with the control itself as dObj, so target is
			// the same instance as this.
			WpfUcl_InputValue target = dObj as WpfUcl_InputValue;
			target.objData = e.NewValue;

			// A string is parsed under the current number type. Any other object is unboxed
			// directly, so it must be exactly a boxed float for the float type or a boxed int for
			// the signed type.
			if (target.i_NmberType == (int)DEF_NUMBER_TYPE.型_float) {
				if (target.objData is string) {
					target.set_StringData((string)target.objData);
				} else {
					target.stData.f_Data = (float)target.objData;
					target.set_FloatData();
				}
			} else {
				if (target.objData is string) {
					target.set_StringData((string)target.objData);
				} else {
					target.stData.i_Data = (int)target.objData;
					target.set_SignedData(true);
				}
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("入力データ形式"),
		System.ComponentModel.Category("オリジナル")
		]
		public DEF_NUMBER_STYLE property_NumberStyleFormat {
			get { return (DEF_NUMBER_STYLE)i_NmberStyleFormat; }
			// After this setter, create_ShowStyleFormat maps the stored style back to either
			// AllowHexSpecifier or AllowLeadingSign, so numberStyleFormat never stays at None.
			set {
				this.i_NmberStyleFormat = (int)value;
				this.numberStyleFormat = (System.Globalization.NumberStyles)i_NmberStyleFormat;
				create_ShowStyleFormat(true);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("表示データ形式"),
		System.ComponentModel.Category("オリジナル")
		]
		public DEF_SHOW_STYLE property_ShowStyleFormat {
			get { return (DEF_SHOW_STYLE)i_ShowStyleFormat; }
			set {
				this.i_ShowStyleFormat = (int)value;
				create_ShowStyleFormat(true);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データの型"),
		System.ComponentModel.Category("オリジナル")
		]
		public DEF_NUMBER_TYPE property_NumberType {
			get { return (DEF_NUMBER_TYPE)i_NmberType; }
			set {
				this.i_NmberType = (int)value;
				create_ShowStyleFormat(true);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データ範囲の上限値"),
		System.ComponentModel.Category("オリジナル")
		]
		public float property_RangeMax {
			// The signed bound is kept as a long and widened to float here, so both number types
			// report through one float property.
			get {
				if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float) {
					return fRangeMax;
				} else {
					return (float)lRangeMax;
				}
			}
			// Setting does not assign directly. check_AssistValueMatching accepts the value only
			// if it is not below the current minimum, and otherwise parks it for a later retry.
			set {
				check_AssistValueMatching(ID_RANGEMAX, value);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データ範囲の下限値"),
		System.ComponentModel.Category("オリジナル")
		]
		public float property_RangeMin {
			get {
				if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float) {
					return fRangeMin;
				} else {
					return (float)lRangeMin;
				}
			}
			set {
				check_AssistValueMatching(ID_RANGEMIN, value);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データ 初期値 (※.入力は初期化時のみ許可)"),
		System.ComponentModel.Category("オリジナル")
		]
		public float property_InitData {
			get {
				if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float) {
					return fInitValue;
				} else {
					return (float)lInitValue;
				}
			}
			set {
				check_AssistValueMatching(ID_INITIALVALUE, value);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値『整数部』の表示桁数"),
		System.ComponentModel.Category("オリジナル")
		]
		public uint property_DigitInteger {
			get { return uiDigitInteger; }
			// Both the zero-extend precision and the float field width depend on the integer digit
			// count, so they are recomputed before the format string is rebuilt and the value
			// redisplayed.
			set {
				this.uiDigitInteger = value;
				this.strDigitInteger = uiDigitInteger.ToString();
				check_0Extend();
				check_FloatFullDigit();
				create_ShowStyleFormat(true);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値『小数部』の表示桁数"),
		System.ComponentModel.Category("オリジナル")
		]
		public uint property_DigitDecimal {
			get { return uiDigitDecimal; }
			set {
				// The decimal count feeds the float width (integer + decimal + 1) and the "f"
				// precision, so the width is refreshed first.
				this.uiDigitDecimal = value;
				this.strDigitDecimal = uiDigitDecimal.ToString();
				check_FloatFullDigit();
				create_ShowStyleFormat(true);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("コントロールの操作 (true = 有効)"),
		System.ComponentModel.Category("オリジナル")
		]
		public bool property_UseControl {
			get { return bl_UseControl; }
			set {
				this.bl_UseControl = value;
				set_IsEnableSetting(bl_UseControl);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データの直接入力 (true = 有効)"),
		System.ComponentModel.Category("オリジナル")
		]
		public bool property_UseDirectInput {
			get { return bl_UseDirectInput; }
			set {
				this.bl_UseDirectInput = value;
				set_DirectInputSetting(bl_UseDirectInput);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データのマウス入力 (true = 有効)"),
		System.ComponentModel.Category("オリジナル")
		]
		public bool property_UseMouseInput {
			get { return bl_UseMouseInput; }
			set {
				this.bl_UseMouseInput = value;
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データ範囲 Max, Min の設定 (true = 有効)"),
		System.ComponentModel.Category("オリジナル")
		]
		public bool property_UseRangeSetting {
			get { return bl_UseRangeSetting; }
			set {
				this.bl_UseRangeSetting = value;
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("数値データ範囲外の入力キャンセル (true = 有効)"),
		System.ComponentModel.Category("オリジナル")
		]
		public bool property_UseRangeProtect {
			get { return bl_UseRangeProtect; }
			set {
				this.bl_UseRangeProtect = value;
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("ゼロ拡張 (『０』での桁埋め) (true = 有効)"),
		System.ComponentModel.Category("オリジナル")
		]
		public bool property_Use0Extend {
			get { return bl_Use0Extend; }
			set {
				this.bl_Use0Extend = value;
				check_0Extend();
				create_ShowStyleFormat(true);
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("データ表示 水平位置"),
		System.ComponentModel.Category("オリジナル")
		]
		public HorizontalAlignment property_HorizonPosition {
			get { return hA_HorizonPosition; }
			set {
				this.hA_HorizonPosition = value;
				change_OptionHorizonPosition();
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("データ表示位置 微調設定"),
		System.ComponentModel.Category("オリジナル")
		]
		public Thickness property_Margin {
			get { return t_Margin; }
			set {
				this.t_Margin = value;
				change_OptionMargin();
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("データ表示枠線幅 微調設定"),
		System.ComponentModel.Category("オリジナル")
		]
		public System.Windows.Thickness property_FineAdjustBorder {
			get { return this.textBox_Back.BorderThickness; }
			set { this.textBox_Back.BorderThickness = value; }
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Numericalコントロールの表示設定 (true = 表示)"),
		System.ComponentModel.Category("オリジナル")
		]
		public bool property_UseNumericalCtrl {
			get { return bl_UseNumericalCtrl; }
			set {
				this.bl_UseNumericalCtrl = value;
				change_ShowNumericalCtrl();
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("増加・減少時の数値サイズ"),
		System.ComponentModel.Category("オリジナル")
		]
		public double property_IncDecSize {
			get {
				if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float) {
					return fIncDecSize;
				} else {
					return lIncDecSize;
				}
			}
			set {
				// Zero or negative steps are ignored and both steps keep their old values. The
				// float step takes the value as given, while the integer step is at least 1 and
				// rounds half away from zero. For example, 0.5 gives a float step of 0.5 and an
				// integer step of 1, and 2.5 gives an integer step of 3.
				if ((double)value > 0.0) {
					fIncDecSize = (float)value;
					if ((double)value < 1.0) {
						lIncDecSize = 1;
					} else {
						lIncDecSize = (long)Math.Round((double)value, MidpointRounding.AwayFromZero);
					}
				}
			}
		}

		//========Share=Eve=====
		//Control_property
		[System.ComponentModel.Browsable(false),
		System.ComponentModel.Description("数値変換結果 (true = 失敗)")
		]
		public bool property_Fail {
			// Becomes true after a parse failure and returns to false on the next successful
			// set_SignedData/set_FloatData or any method_InitData call.
			get { return blFlg_Fail; }
		}

		/// <summary>
		/// Colour states chosen by the range check or a parse failure; selectColor maps each to a
		/// background and text brush, and any value not listed falls back to the stored defaults.
		/// </summary>
		private enum DEF_COLOR_TYPE : int {
			失敗 = -1,
			通常 = 0,
			下限_警告 = 2,
			上限_警告 = 4,
		};

		//========Share=Eve=====
		//========Event
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("表示データの変更通知イベント"),
		]
		public event EventHandler<ShowData_ChangeEventArgs> event_ShowData_Change;
		/// <summary>
		/// The handler is read into a local once, so an unsubscribe between the null test and the
		/// call cannot leave a null delegate to invoke.
		/// </summary>
		protected virtual void OnShowData_Change(ShowData_ChangeEventArgs e) {
			EventHandler<ShowData_ChangeEventArgs> handler = this.event_ShowData_Change;
			if (handler != null) {
				handler(this, e);
			}
		}

		//========Share=Eve=====
		//Control_property
		//Version読み出し
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Version情報"),
		System.ComponentModel.Category("オリジナル")
		]
		public string property_Version { get { return this.strVersion; } }

		//========Share=Eve=====
		//Control_property
		//画面 Title読み出し
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("タイトル名"),
		System.ComponentModel.Category("オリジナル")
		]
		public string property_Title { get { return this.strTitle; } }

		//========Share=Eve=====
		//Control_property
		//Product 名称読み出し
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("プロダクト名"),
		System.ComponentModel.Category("オリジナル")
		]
		public string property_Product { get { return this.strProduct; } }

		//========Share=Eve=====
		//Control_property
		//Description 読み出し
		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("作成者"),
		System.ComponentModel.Category("オリジナル")
		]
		public string property_Description { get { return this.strDescription; } }

		//====================================Update_DP=Eve=====
		private classBindInputValue clsShowData = new classBindInputValue();
		/// <summary>
		/// The defaults describe a signed, decimal, sign-accepting control with a range of 0..9999
		/// (float 0..9999.9), 4 integer digits and 1 decimal digit.
		/// </summary>
		private int i_NmberStyleFormat = (int)DEF_NUMBER_STYLE.入力_10進_符号有効;
		private System.Globalization.NumberStyles numberStyleFormat = System.Globalization.NumberStyles.AllowLeadingSign;

		/// <summary>
		/// This placeholder is replaced by create_ShowStyleFormat(false) in the constructor before
		/// any value is displayed.
		/// </summary>
		private string strShowStyleFormat = "D";
		private int i_NmberType = (int)DEF_NUMBER_TYPE.型_signed;
		/// <summary>
		/// Each range bound is held twice, as a long for the signed type and as a float for the
		/// float type, and the check methods always write both.
		/// </summary>
		private long lRangeMax = 9999;
		private float fRangeMax = 9999.9f;
		private uint uiDigitInteger = 4;
		private string strDigitInteger = "4";
		/// <summary>
		/// Total field width for float display: integer digits + decimal digits + 1 for the point.
		/// The default 4 + 1 + 1 gives 6.
		/// </summary>
		private uint uiDigitFloat = 6;
		private string strDigitFloat = "6";
		private uint uiDigitDecimal = 1;
		private string strDigitDecimal = "1";
		private bool bl_UseControl = true;
		private bool bl_UseDirectInput = true;
		private bool bl_UseMouseInput = true;
		private bool bl_UseRangeSetting = true;
		private bool bl_UseRangeProtect = true;
		/// <summary>
		/// Empty string or the integer digit count; it is appended after D or X as the precision,
		/// which pads with leading zeros.
		/// </summary>
		private string str0Extend = "";
		private HorizontalAlignment hA_HorizonPosition = HorizontalAlignment.Stretch;
		private Thickness t_Margin = new Thickness(0, 0, 0, 0);
		/// <summary>
		/// The integer step used by arrow keys, wheel and spin buttons; the float type uses
		/// fIncDecSize instead.
		/// </summary>
		private long lIncDecSize = 1;
		private float fIncDecSize = 1f;
		//========================DeclarationEvent=
		private object objData;
		/// <summary>
		/// The single stored value; which member is meaningful depends on i_NmberType. For the
		/// float type, method_GetData_Int returns the float's bit pattern, not a rounded number.
		/// </summary>
		private Union_Data stData;
		/// <summary>
		/// Caret position saved before text is rewritten and restored afterwards, because replacing
		/// the bound text moves the caret.
		/// </summary>
		private int iCursorPosition;
		/// <summary>
		/// Replaced with a fresh window on every popup by Class_GARRETRA_Assist_Set_Position.
		/// </summary>
		private WpfUcl_InputValueWindow iV_Window;
		private int iColorType = (int)DEF_COLOR_TYPE.通常;
		/// <summary>
		/// Last colour state applied; selectColor compares against it so brushes are only
		/// reassigned when the state changes.
		/// </summary>
		private int iColorTypeOld = (int)DEF_COLOR_TYPE.通常;

		/// <summary>
		/// Mirrors the ID_RANGEMAX/ID_RANGEMIN/ID_INITIALVALUE constants; check_AssistValueMatching
		/// switches on those constants.
		/// </summary>
		private enum ASSIST_TYPE : int {
			範囲_上限 = 0,
			範囲_下限 = 1,
			初期値 = 2,
		};

		//計算タイプ
		private enum CALCUTATE_TYPE : int {
			加算 = 0,
			減算 = 1,
		};

		//========================DeclarationValue=
		private int i_ShowStyleFormat = (int)DEF_SHOW_STYLE.表示_10進;
		/// <summary>
		/// Each buffer holds a rejected value, and the matching ReWork flag says a retry is
		/// pending. The retry happens when a later change to the other bound or the initial value
		/// makes it acceptable.
		/// </summary>
		private float fBuffRangeMax;
		private bool blRangeMax_ReWork;
		private long lRangeMin;
		private float fRangeMin;
		private float fBuffRangeMin;
		private bool blRangeMin_ReWork;
		private long lInitValue;
		private float fInitValue;
		private float fBuffInitValue;
		private bool blInitValue_ReWork;

		private bool bl_Use0Extend;
		private bool bl_UseNumericalCtrl;

		/// <summary>
		/// Exposed read-only through property_Fail.
		/// </summary>
		private bool blFlg_Fail = false;

		//GARRETRA
		private string strVersion;
		private string strTitle;
		private string strProduct;
		private string strDescription;

		//====================================Constructor=Eve=====
		public WpfUcl_InputValue() {
			// The named XAML elements used below exist only after InitializeComponent.
			InitializeComponent();

			strVersion = "1.1.2.0";
			strTitle = "数値入力用コントロール";
			strProduct = this.ToString();
			strDescription = "SystemDev_T.Sato";

			// false builds the format strings without redisplaying, since the data context is not
			// yet assigned.
			create_ShowStyleFormat(false);
			grid_InputValue.DataContext = clsShowData;

			//既定色の取得
			textBox_Back.ClearValue(Control.BackgroundProperty);
			// Clearing the local values lets GetValue return the style or theme brushes, which are
			// saved as the colours for the normal state.
			textBox_Value.ClearValue(Control.ForegroundProperty);
			clsShowData.set_DefaultColor((Brush)textBox_Back.GetValue(Control.BackgroundProperty), (Brush)textBox_Value.GetValue(Control.ForegroundProperty));

			// A window is built and closed here; every popup later builds its own new instance.
			iV_Window = new WpfUcl_InputValueWindow(this);
			iV_Window.Close();
		}

		//====================================Method=Eve=====
		//========Share=Eve=====
		//外部から数値データを設定
		public void method_SetData() {
			// Reapplies the range check, formatting, event and colours to the value already
			// stored, without changing it unless it is clamped.
			this.set_InsideData();
		}

		//========Share=Eve=====
		//外部から数値データを設定
		public void method_SetData(string strBuff) {
			// Same path as typed input: spaces and commas are stripped, then the text is parsed
			// under the current type and style.
			this.set_StringData(strBuff);
		}

		//========Share=Eve=====
		//外部から数値データを設定
		public void method_SetData(int iBuff) {
			// Writing i_Data also overwrites the float view, so this overload is meant for the
			// signed type; the range check may clamp the value.
			stData.i_Data = iBuff;
			set_SignedData(true);
		}

		//========Share=Eve=====
		//外部から数値データを設定
		public void method_SetData(float fBuff) {
			stData.f_Data = fBuff;
			set_FloatData();
		}

		//========Share=Eve=====
		//数値データの取得 (String)
		public string method_GetData_String() {
			// Returns the displayed text, which after a failed parse carries the "F!:" prefix.
			return this.clsShowData.bind_Data_Value;
		}

		//========Share=Eve=====
		//数値データの取得 (Int)
		public int method_GetData_Int() {
			// Reads the shared union, so the result is only a plain integer when the control is in
			// signed mode.
			return stData.i_Data;
		}

		//========Share=Eve=====
		//数値データの取得 (Float)
		public float method_GetData_Float() {
			// For the signed type this reinterprets the integer's bits as a float.
			return stData.f_Data;
		}

		//========Share=Eve=====
		//入力チェックをクリアしてデフォルト値に戻す
		public void method_InitData() {
			//Color変更
			this.textBox_Back.ClearValue(Control.BackgroundProperty);
			this.textBox_Value.ClearValue(Control.ForegroundProperty);

			// Resets the fail flag before storing the initial value. The store path itself also
			// clears it, so it stays false either way.
			this.blFlg_Fail = false;
			// The initial value was range-checked when assigned, so the store below normally needs
			// no clamping.
			if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
				stData.i_Data = (int)lInitValue;
				this.set_SignedData(true);
			} else {
				stData.f_Data = fInitValue;
				this.set_FloatData();
			}
		}

		//========Share=Eve=====
		//入力チェックをクリアしてデフォルト値に戻す
		public void method_InitData(int iBuff) {
			//Color変更
			this.textBox_Back.ClearValue(Control.BackgroundProperty);
			this.textBox_Value.ClearValue(Control.ForegroundProperty);

			// Unlike the parameterless overload, the given value is used as is and only the later
			// range check limits it.
			this.blFlg_Fail = false;
			stData.i_Data = iBuff;
			this.set_SignedData(true);
		}

		//========Share=Eve=====
		//入力チェックをクリアしてデフォルト値に戻す
		public void method_InitData(float fBuff) {
			//Color変更
			this.textBox_Back.ClearValue(Control.BackgroundProperty);
			this.textBox_Value.ClearValue(Control.ForegroundProperty);

			this.blFlg_Fail = false;
			stData.f_Data = fBuff;
			this.set_FloatData();
		}

		//========Share=Eve=====
		//数値入力欄Clear
		public void method_ShowClear() {
			// The stored value becomes the initial value while the box is left showing empty text.
			this.method_InitData();
			// Only the displayed text changes; the stored value stays at the initial value.
			this.clsShowData.bind_Data_Value = "";
		}

		//========Share=Eve=====
		//数値入力欄に直接テキスト入力
		public void method_ShowText(string strData) {
			this.method_InitData();
			// The text is shown without parsing; it is parsed only if the box later loses focus
			// with different text.
			this.clsShowData.bind_Data_Value = strData;
		}

		//========Share=Eve=====
		//数値データを本Control内部で設定
		private void set_InsideData() {
			// No value is written first, so the current contents of stData are reformatted and
			// range-checked.
			if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
				this.set_SignedData(true);
			} else {
				this.set_FloatData();
			}
		}

		//========Share=Eve=====
		//数値データを本Control内部に取り込み・変換
		private void set_StringData(string strBuff) {
			//空白削除
			strBuff = strBuff.Replace(" ", "");

			//カンマ削除
			strBuff = strBuff.Replace(",", "");

			// Example: " 1,234 " becomes "1234" before parsing. With hex style "FF" parses to 255,
			// and "FFFFFFFF" parses to -1.
			if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
				// Int32.TryParse writes 0 into stData.i_Data when it fails, so the failure path
				// also zeroes the stored value.
				if (Int32.TryParse(strBuff, (System.Globalization.NumberStyles)numberStyleFormat, System.Globalization.NumberFormatInfo.CurrentInfo, out stData.i_Data)) {
					//変換OK
					this.set_SignedData(true);
				} else {
					//変換NG
					set_FailData(strBuff);
					this.selectColor();
				}
			} else {
				// The float path ignores numberStyleFormat and uses Single.TryParse's default
				// style and the current culture.
				if (Single.TryParse(strBuff, out stData.f_Data)) {
					//変換OK
					this.set_FloatData();
				} else {
					//変換NG
					set_FailData(strBuff);
					this.selectColor();
				}
			}
		}

		/// <summary>
		/// Shared end point of every signed update. It applies the range rule, rewrites the bound
		/// text, raises event_ShowData_Change and refreshes colours. blCheck controls whether an
		/// out-of-range value is clamped when protection is on.
		/// </summary>
		private void set_SignedData(bool blCheck) {

			// With protection on, an out-of-range value is clamped and shown in normal colours.
			// With it off, the value is kept and flagged: above the maximum turns red, below the
			// minimum turns blue.
			if (stData.i_Data > lRangeMax) {
				//上限超過
				if (bl_UseRangeProtect) {
					// Example: max 9999 with protection on. Up-arrow from 9999 gives 10000, which
					// is clamped back to 9999 with normal colours.
					iColorType = (int)DEF_COLOR_TYPE.通常;
					if (blCheck) {
						stData.i_Data = (int)lRangeMax;
					}
				} else {
					iColorType = (int)DEF_COLOR_TYPE.上限_警告;
				}
			} else if (stData.i_Data < lRangeMin) {
				//下限割り未満
				if (bl_UseRangeProtect) {
					iColorType = (int)DEF_COLOR_TYPE.通常;
					if (blCheck) {
						stData.i_Data = (int)lRangeMin;
					}
				} else {
					iColorType = (int)DEF_COLOR_TYPE.下限_警告;
				}
			} else {
				//範囲内
				iColorType = (int)DEF_COLOR_TYPE.通常;
			}

			// Example: format "{0,4:D}" renders 12 as "  12", while with zero extend "{0,4:D4}"
			// renders "0012".
			System.Text.StringBuilder cb = new System.Text.StringBuilder();
			cb.AppendFormat(strShowStyleFormat, stData.i_Data);
			clsShowData.bind_Data_Value = cb.ToString();
			// The event fires on every successful update, including updates where the value did
			// not change.
			this.OnShowData_Change(new ShowData_ChangeEventArgs());

			blFlg_Fail = false;
			this.selectColor();

		}//set_SignedData End

		/// <summary>
		/// Float counterpart of set_SignedData. Clamping here does not depend on a flag, so with
		/// protection on an out-of-range float is always replaced by the bound.
		/// </summary>
		private void set_FloatData() {

			// Same colour rule as the signed path, compared against the float bounds.
			if (stData.f_Data > fRangeMax) {
				//上限超過
				if (bl_UseRangeProtect) {
					iColorType = (int)DEF_COLOR_TYPE.通常;
					stData.f_Data = fRangeMax;
				} else {
					iColorType = (int)DEF_COLOR_TYPE.上限_警告;
				}
			} else if (stData.f_Data < fRangeMin) {
				//下限割り未満
				if (bl_UseRangeProtect) {
					iColorType = (int)DEF_COLOR_TYPE.通常;
					stData.f_Data = fRangeMin;
				} else {
					iColorType = (int)DEF_COLOR_TYPE.下限_警告;
				}
			} else {
				//範囲内
				iColorType = (int)DEF_COLOR_TYPE.通常;
			}

			System.Text.StringBuilder cb = new System.Text.StringBuilder();
			// Decimal display formats the float itself, for example "{0,6:f1}" renders 3.5 as "
			// 3.5".
			if (this.i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進) {
				cb.AppendFormat(strShowStyleFormat, stData.f_Data);
			} else {
				// Hex display formats the raw bits through ui_Data, so 1.0f shows as 3F800000; the
				// width only pads and never truncates.
				cb.AppendFormat(strShowStyleFormat, stData.ui_Data);
			}
			clsShowData.bind_Data_Value = cb.ToString();
			this.OnShowData_Change(new ShowData_ChangeEventArgs());

			blFlg_Fail = false;
			this.selectColor();

		}//set_FloatData End

		//========Share=Eve=====
		//数値データを本Control内部に取り込み・変換失敗
		private void set_FailData(string strBuff) {
			// The failure state always differs from the range states, so selectColor will switch
			// to the yellow failure colours.
			iColorType = (int)DEF_COLOR_TYPE.失敗;
			// The rejected text is kept visible after the prefix so the user can see and correct
			// it.
			clsShowData.bind_Data_Value = "F!:" + strBuff;
			blFlg_Fail = true;
		}

		//========Share=Eve=====
		//DirectInput設定
		private void set_DirectInputSetting(bool blSet) {
			this.clsShowData.bind_DirectInput = blSet;
		}

		//========Share=Eve=====
		//色設定
		private void selectColor() {
			// Skipped when the state is unchanged, so brushes set elsewhere stay in place until
			// the state moves.
			if (iColorTypeOld != iColorType) {
				switch (iColorType) {
				case (int)DEF_COLOR_TYPE.失敗:
					clsShowData.color_Back = Brushes.Yellow;
					clsShowData.color_Value = Brushes.Black;
					break;

				case (int)DEF_COLOR_TYPE.下限_警告:
					clsShowData.color_Back = Brushes.RoyalBlue;
					clsShowData.color_Value = Brushes.White;
					break;

				case (int)DEF_COLOR_TYPE.上限_警告:
					clsShowData.color_Back = Brushes.Red;
					clsShowData.color_Value = Brushes.White;
					break;

				default:
					clsShowData.color_Back = clsShowData.color_DefaultBack;
					clsShowData.color_Value = clsShowData.color_DefaultValue;
					break;
				}
				// Recorded only after brushes are applied, so the next call compares against what
				// is on screen.
				iColorTypeOld = iColorType;
			}
		}//selectColor End

		//========Share=Eve=====
		//0Extend
		//値が溢れる可能性もあるので、ユーザー任意の0Extendを行う
		private void check_0Extend() {
			// Zero padding reuses the integer digit count as the precision; disabled gives no
			// precision, so there is no padding.
			if (bl_Use0Extend == true) {
				str0Extend = strDigitInteger;
			} else {
				str0Extend = "";
			}
		}//check_0Extend End

		//========Share=Eve=====
		//フルサイズ計算
		private void check_FloatFullDigit() {
			// The extra 1 is the decimal point. For example, 4 integer + 2 decimal digits gives a
			// width of 7.
			uiDigitFloat = uiDigitInteger + uiDigitDecimal + 1;
			strDigitFloat = uiDigitFloat.ToString();
		}//check_FloatFullDigit End

		//========Share=Eve=====
		//格納型の設定
		private void create_ShowStyleFormat(bool blRenew) {

			// Builds a composite format "{0,width:spec}" whose alignment is the integer digit
			// count or the float full width and whose spec is D, X or f.
			if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
				//' 簡易型
				if (this.i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進) {
					// Example: 4 digits with zero extend on gives "{0,4:D4}".
					strShowStyleFormat = "{0," + strDigitInteger + ":D" + str0Extend + "}";
				} else {
					strShowStyleFormat = "{0," + strDigitInteger + ":X" + str0Extend + "}";
				}
			} else {
				//' 詳細型 (Single)
				if (this.i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進) {
					// The float width covers the sign and point, so 4 integer and 1 decimal digit
					// give "{0,6:f1}".
					strShowStyleFormat = "{0," + strDigitFloat + ":f" + strDigitDecimal + "}";
				} else {
					strShowStyleFormat = "{0," + strDigitInteger + ":X" + str0Extend + "}";
				}
			}

			// Any style other than hex parses with AllowLeadingSign, so a sign is accepted on
			// parse even where typing '-' is blocked.
			if (this.i_NmberStyleFormat == (int)DEF_NUMBER_STYLE.入力_16進) {
				this.numberStyleFormat = System.Globalization.NumberStyles.AllowHexSpecifier;
			} else {
				this.numberStyleFormat = System.Globalization.NumberStyles.AllowLeadingSign;
			}

			// Renewing reruns the full display path, so every setter that calls this also clamps,
			// recolours and raises the change event.
			if (blRenew == true) {
				if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
					this.set_SignedData(true);
				} else {
					this.set_FloatData();
				}
			}
		}//create_StyleFormat End

		/// <summary>
		/// Accepts a new maximum only if it is not below the current float minimum. On success it
		/// stores both forms, with the long truncated toward zero (9999.9 gives 9999), and retries
		/// any parked minimum or initial value that may now fit.
		/// </summary>
		private bool check_AssistValueMatching_RangeMax(float fValue) {

			bool blFlg_OK = false;
			// Example: with min 0, setting max -5 fails and is parked; a later min of -10 succeeds
			// and then retries -5 as the maximum.
			if (fRangeMin <= fValue) {
				fRangeMax = fValue;
				lRangeMax = (long)fValue;

				blFlg_OK = true;
				blRangeMax_ReWork = false;
			}

			// Retries run only after this value was accepted, since a rejected bound cannot make a
			// parked one valid.
			if (blFlg_OK && blRangeMin_ReWork == true) {
				check_AssistValueMatching_RangeMin(fBuffRangeMin);
			}
			if (blFlg_OK && blInitValue_ReWork == true) {
				check_AssistValueMatching_InitValue(fBuffInitValue);
			}

			return blFlg_OK;
		}

		/// <summary>
		/// Mirror of the maximum check. Example: setting min 20000 while max is 9999.9 is parked; a
		/// later max of 30000 succeeds and then applies 20000.
		/// </summary>
		private bool check_AssistValueMatching_RangeMin(float fValue) {
			bool blFlg_OK = false;
			if (fRangeMax >= fValue) {
				fRangeMin = fValue;
				lRangeMin = (long)fValue;

				blFlg_OK = true;
				blRangeMin_ReWork = false;
			}

			if (blFlg_OK && blRangeMax_ReWork == true) {
				check_AssistValueMatching_RangeMax(fBuffRangeMax);
			}
			if (blFlg_OK && blInitValue_ReWork == true) {
				check_AssistValueMatching_InitValue(fBuffInitValue);
			}

			return blFlg_OK;
		}

		/// <summary>
		/// Checks the initial value against the range of the current type. On success it stores it,
		/// loads it into stData and redisplays, so setting the initial value also replaces the
		/// current value.
		/// </summary>
		private bool check_AssistValueMatching_InitValue(float fValue) {
			long lValue;
			float fBuff = fValue;
			bool blFlg_OK = false;

			// The signed path truncates before comparing, so 12.9 is tested and stored as 12.
			if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
				lValue = (long)fBuff;
				if ((lValue <= lRangeMax) && (lValue >= lRangeMin)) {
					//Range内
					this.lInitValue = lValue;
					stData.i_Data = (int)lInitValue;

					this.set_SignedData(true);

					blFlg_OK = true;
				}
			} else if ((fBuff <= fRangeMax) && (fBuff >= fRangeMin)) {
				//Range内
				this.fInitValue = fBuff;
				stData.f_Data = fInitValue;

				this.set_FloatData();

				blFlg_OK = true;
			}

			// Pending bounds are retried whether or not this value was accepted.
			if (blRangeMin_ReWork == true) {
				check_AssistValueMatching_RangeMin(fBuffRangeMin);
			}
			if (blRangeMax_ReWork == true) {
				check_AssistValueMatching_RangeMax(fBuffRangeMax);
			}

			return blFlg_OK;
		}
		//------------

		//========Share=Eve=====
		//補助機能
		//引数を制限(ASSIST_TYPE)
		private void check_AssistValueMatching(int iAssistType, float fValue) {

			// Only ID_RANGEMAX and ID_RANGEMIN are matched; every other id is treated as the
			// initial value.
			switch (iAssistType) {
			case ID_RANGEMAX:
				//入力 RangeMaxが入力可か
				if (this.check_AssistValueMatching_RangeMax(fValue) == false) {
					// The rejected value and a pending flag are kept so a later change to the
					// other bound can apply it.
					fBuffRangeMax = fValue;
					blRangeMax_ReWork = true;
				}
				break;
			case ID_RANGEMIN:
				//入力 RangeMinが入力可か
				if (this.check_AssistValueMatching_RangeMin(fValue) == false) {
					fBuffRangeMin = fValue;
					blRangeMin_ReWork = true;
				}
				break;
			default:
				//入力 InitValueが入力可か
				if (this.check_AssistValueMatching_InitValue(fValue) == false) {
					fBuffInitValue = fValue;
					blInitValue_ReWork = true;
				}
				break;
			}
		}

		//========Share=Eve=====
		//クライアント使用 
		private void set_IsEnableSetting(bool blSet) {
			// Disabling the main grid disables every child, including the text box and spin
			// buttons.
			this.grid_Main.IsEnabled = blSet;
		}

		//========Share=Eve=====
		//水平位置設定
		private void change_OptionHorizonPosition() {
			// Stretch fills the viewbox in both directions; any other alignment keeps the aspect
			// ratio and places the content by that alignment.
			if (this.hA_HorizonPosition == HorizontalAlignment.Stretch) {
				viewbox_Stretch.Stretch = Stretch.Fill;
			} else {
				viewbox_Stretch.Stretch = Stretch.Uniform;
			}
			viewbox_Stretch.HorizontalAlignment = this.hA_HorizonPosition;
		}

		//========Share=Eve=====
		//微調設定
		private void change_OptionMargin() {
			textBox_Value.Margin = this.t_Margin;
		}

		//========Share=Eve=====
		//増加・減少時の増減幅
		private void exec_IncDecValue(int iCalcType) {
			// Saved before the value changes, because rewriting the bound text moves the caret.
			this.iCursorPosition = textBox_Value.SelectionStart;

			switch (iCalcType) {
			case (int)CALCUTATE_TYPE.加算:
				if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
					//' 簡易型
					stData.i_Data += (int)lIncDecSize;

					this.set_SignedData(true);
				} else {
					//' 詳細型 (Single)
					stData.f_Data += fIncDecSize;
					this.set_FloatData();
				}
				break;

			case (int)CALCUTATE_TYPE.減算:
				if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
					//' 簡易型
					stData.i_Data -= (int)lIncDecSize;

					this.set_SignedData(true);
				} else {
					//' 詳細型 (Single)
					stData.f_Data -= fIncDecSize;
					this.set_FloatData();
				}
				break;
			}

			// Restores the caret with an empty selection at the saved position.
			textBox_Value.Select(iCursorPosition, 0);
		}

		//========Share=Eve=====
		//Numerical Control表示設定
		private void change_ShowNumericalCtrl() {
			// When shown, the input grid takes one column and the spin buttons the other. When
			// hidden, the input grid spans both, covering the space the hidden buttons still
			// reserve.
			if (bl_UseNumericalCtrl == true) {
				Grid.SetColumnSpan(grid_InputValue, 1);
				grid_NumericalControl.Visibility = Visibility.Visible;
			} else {
				grid_NumericalControl.Visibility = Visibility.Hidden;
				Grid.SetColumnSpan(grid_InputValue, 2);
			}
		}

		//=================================Sub_Procedure=Eve=====
		private void textBox_Value_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
			//Ctrl, Shift, Alt Key制限
			if (System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.None) {
				// Runs only with no Ctrl, Shift or Alt held. No case sets e.Handled, so every key
				// still reaches the text box after this code.
				switch (e.Key) {
				case System.Windows.Input.Key.Left:
				case System.Windows.Input.Key.Right:
				case System.Windows.Input.Key.Select:
				case System.Windows.Input.Key.Print:
				case System.Windows.Input.Key.Execute:
				case System.Windows.Input.Key.Snapshot:
				case System.Windows.Input.Key.Insert:
				case System.Windows.Input.Key.Help:
				case System.Windows.Input.Key.D0:
				case System.Windows.Input.Key.D1:
				case System.Windows.Input.Key.D2:
				case System.Windows.Input.Key.D3:
				case System.Windows.Input.Key.D4:
				case System.Windows.Input.Key.D5:
				case System.Windows.Input.Key.D6:
				case System.Windows.Input.Key.D7:
				case System.Windows.Input.Key.D8:
				case System.Windows.Input.Key.D9:
				case System.Windows.Input.Key.A:
				case System.Windows.Input.Key.B:
				case System.Windows.Input.Key.C:
				case System.Windows.Input.Key.D:
				case System.Windows.Input.Key.E:
				case System.Windows.Input.Key.F:
				case System.Windows.Input.Key.G:
				case System.Windows.Input.Key.H:
				case System.Windows.Input.Key.I:
				case System.Windows.Input.Key.J:
				case System.Windows.Input.Key.K:
				case System.Windows.Input.Key.L:
				case System.Windows.Input.Key.M:
				case System.Windows.Input.Key.N:
				case System.Windows.Input.Key.O:
				case System.Windows.Input.Key.P:
				case System.Windows.Input.Key.Q:
				case System.Windows.Input.Key.R:
				case System.Windows.Input.Key.S:
				case System.Windows.Input.Key.T:
				case System.Windows.Input.Key.U:
				case System.Windows.Input.Key.V:
				case System.Windows.Input.Key.W:
				case System.Windows.Input.Key.X:
				case System.Windows.Input.Key.Y:
				case System.Windows.Input.Key.Z:
				case System.Windows.Input.Key.LWin:
				case System.Windows.Input.Key.RWin:
				case System.Windows.Input.Key.Apps:
				case System.Windows.Input.Key.Sleep:
				case System.Windows.Input.Key.NumPad0:
				case System.Windows.Input.Key.NumPad1:
				case System.Windows.Input.Key.NumPad2:
				case System.Windows.Input.Key.NumPad3:
				case System.Windows.Input.Key.NumPad4:
				case System.Windows.Input.Key.NumPad5:
				case System.Windows.Input.Key.NumPad6:
				case System.Windows.Input.Key.NumPad7:
				case System.Windows.Input.Key.NumPad8:
				case System.Windows.Input.Key.NumPad9:
					break;
				// Up and Down step the value through the same path as the spin buttons: 0 adds and
				// 1 subtracts.
				case System.Windows.Input.Key.Up:
					exec_IncDecValue(0);
					break;
				case System.Windows.Input.Key.Down:
					exec_IncDecValue(1);
					break;
				// Navigation and deletion keys only record the caret position.
				case System.Windows.Input.Key.Next:
				case System.Windows.Input.Key.End:
					iCursorPosition = textBox_Value.SelectionStart;
					break;
				case System.Windows.Input.Key.Delete:
					iCursorPosition = textBox_Value.SelectionStart;
					break;
				case System.Windows.Input.Key.Back:
					iCursorPosition = textBox_Value.SelectionStart;
					break;
				case System.Windows.Input.Key.Prior:
				case System.Windows.Input.Key.Home:
					iCursorPosition = textBox_Value.SelectionStart;
					break;
				}
			}
		}

		/// <summary>
		/// Filters typed characters. Digits always pass; hex letters pass only with hex input
		/// style; '-' is blocked only for the plain decimal style; '.' passes only for the float
		/// type and only once.
		/// </summary>
		private void textBox_Value_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e) {
			//微調
			switch (e.Text) {
			case "a":
			case "b":
			case "c":
			case "d":
			case "e":
			case "f":
			case "A":
			case "B":
			case "C":
			case "D":
			case "E":
			case "F":
				// Hex letters are rejected in both decimal styles, including for the float type.
				if (this.i_NmberStyleFormat != (int)DEF_NUMBER_STYLE.入力_16進) {
					e.Handled = true;
				}
				break;
			case "-":
				// The signed-decimal and hex styles accept '-'; only the plain decimal style
				// rejects it here.
				if (this.i_NmberStyleFormat == (int)DEF_NUMBER_STYLE.入力_10進) {
					e.Handled = true;
				}
				break;
			// Checks the current text, so a second point is refused even if the first is inside a
			// selection about to be replaced.
			case ".":
				if (this.i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
					//整数は'.'(小数点)を入力不可
					e.Handled = true;
				} else {
					if (textBox_Value.Text.Contains(".")) {
						//重複する'.'(小数点)入力不可
						e.Handled = true;
					}
				}
				break;
			case "0":
			case "1":
			case "2":
			case "3":
			case "4":
			case "5":
			case "6":
			case "7":
			case "8":
			case "9":
				break;
			// Everything else, including spaces, commas and '+', is blocked.
			default:
				e.Handled = true;
				break;
			}
			// Recorded for every character, whether or not it was accepted.
			this.iCursorPosition = textBox_Value.SelectionStart;
		}

		private void textBox_Value_TextChanged(object sender, TextChangedEventArgs e) {

		}

		/// <summary>
		/// Parses edited text when focus leaves. Unchanged text is skipped, so merely visiting the
		/// box does not recolour or fire events.
		/// </summary>
		private void textBox_Value_LostFocus(object sender, RoutedEventArgs e) {
			string strBuff = textBox_Value.Text;

			// Compares against the bound value, so only real edits trigger a parse.
			if (this.clsShowData.bind_Data_Value != strBuff) {
				strBuff = strBuff.Replace(" ", "");            //空白削除

				// An empty box re-parses the current stored value instead of failing. For example,
				// clearing "  12" and leaving gives "12", which formats back to "  12".
				if (strBuff == "") {
					if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float) {
						strBuff = stData.f_Data.ToString();

					} else {
						strBuff = stData.i_Data.ToString();

					}
				}

				// Always uses the string overload, so edited text goes through the same cleanup
				// and parse rules as external strings.
				this.method_SetData(strBuff);
				// Restores the caret after the bound text is rewritten.
				textBox_Value.Select(iCursorPosition, 0);
			}
		}

		private void textBox_Value_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e) {
			// A zero delta counts as upward, so it increments.
			if (e.Delta >= 0) {
				//加算
				exec_IncDecValue((int)CALCUTATE_TYPE.加算);
			} else {
				//減算
				exec_IncDecValue((int)CALCUTATE_TYPE.減算);
			}
		}

		/// <summary>
		/// Records the caret on entry so later restores have a starting position.
		/// </summary>
		private void textBox_Value_GotFocus(object sender, RoutedEventArgs e) {
			this.iCursorPosition = textBox_Value.SelectionStart;
		}

		/// <summary>
		/// Opens the popup editor only when mouse input is enabled. Each setting is reduced to a
		/// 0/1 byte: decimal display 0, signed type 0, hex input 1.
		/// </summary>
		private void textBox_Value_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
			if (bl_UseMouseInput == true) {
				byte bytOut_Type;
				if (this.i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進) {
					bytOut_Type = 0;
				} else {
					bytOut_Type = 1;
				}

				byte bytIn_Type;
				if (this.i_NmberType == (int)DEF_NUMBER_TYPE.型_signed) {
					bytIn_Type = 0;
				} else {
					bytIn_Type = 1;
				}

				// The three bytes are passed positionally in the order type, display, input style.
				byte bytIn_Numberstyle;
				if (this.i_NmberStyleFormat == (int)DEF_NUMBER_STYLE.入力_16進) {
					bytIn_Numberstyle = 1;
				} else {
					bytIn_Numberstyle = 0;
				}

				//Window Show
				this.show_InputValueWindow(bytIn_Type, bytOut_Type, bytIn_Numberstyle);
			}
		}

		private void repeatButton_NumericalUp_Click(object sender, RoutedEventArgs e) {
			exec_IncDecValue((int)CALCUTATE_TYPE.加算);
		}

		private void repeatButton_NumericalDown_Click(object sender, RoutedEventArgs e) {
			exec_IncDecValue((int)CALCUTATE_TYPE.減算);
		}

		//========Share=Eve=====
		//InputValueWindow表示
		private void show_InputValueWindow() {
			//' Windows表示座標のAssist成形
			Class_GARRETRA_Assist_Set_Position();

			//遷移先 WindowFormの初期化
			iV_Window.method_Init_Action();

			//ダイアログ表示 (線形表示)
			iV_Window.ShowDialog();

			//遷移先 WindowForm Close
			iV_Window.Close();
		}

		//========Share=Eve=====
		//InputValueWindow表示
		private void show_InputValueWindow(byte bytInputType, byte bytIndicate, byte bytOutputType) {
			//' Windows表示座標のAssist成形
			Class_GARRETRA_Assist_Set_Position();

			//遷移先 WindowFormの初期化
			iV_Window.method_Init_Action(bytInputType, bytIndicate, bytOutputType);

			//範囲設定使用か
			if (bl_UseRangeSetting == true) {
				// The range and initial values are read through the public getters, so for the
				// signed type the long bounds arrive as floats.
				iV_Window.method_AddOption_InputRange(property_InitData, property_RangeMax, property_RangeMin, bl_UseRangeProtect);
			}

			//ダイアログ表示 (線形表示)
			System.Nullable<bool> b = new bool();
			// ShowDialog blocks until the popup closes; its result is true only on a positive
			// result.
			b = iV_Window.ShowDialog();
			// A false or null result leaves the current value untouched.
			if (b == true) {
				// The dialog's value goes through the method_SetData overload chosen by its type,
				// so it gets the same range handling as other input.
				this.method_SetData(iV_Window.property_ValueData);
			}

			//遷移先 WindowForm Close
			iV_Window.Close();
		}

		//========Share=Eve=====
		//Class化 Assist 位置補正 Windowの表示用
		private void Class_GARRETRA_Assist_Set_Position() {
			// Creates a new window each time, then places it below or above the control and left-
			// or right-aligned to it, inside the parent window where possible.
			iV_Window = new WpfUcl_InputValueWindow(this);

			//Manualの座標モード
			iV_Window.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;

			//参照コンソール ActualSize 取得
			double dCon_Actual_Width = ActualWidth;
			// Actual sizes are already in device-independent units, while the screen points below
			// are in device pixels until converted.
			double dCon_Actual_Height = ActualHeight;

			//Consoleの絶対位置 Point 取得
			Point pCon_AbsPosition = PointToScreen(new Point());

			//Parent		 TopLevelContainer取得
			Window wnd_ParentWindow = Window.GetWindow(this);
			double dParent_Width = wnd_ParentWindow.ActualWidth;            //実Size取得 Width
			double dParent_Height = wnd_ParentWindow.ActualHeight;            //実Size取得 Height

			//Parentの絶対位置 Point 取得
			Point pParent_AbsPosition = wnd_ParentWindow.PointToScreen(new Point());

			//デバイス座標をDIP座標へ変換
			Matrix mFromDevice = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;
			pCon_AbsPosition = mFromDevice.Transform(pCon_AbsPosition);
			pParent_AbsPosition = mFromDevice.Transform(pParent_AbsPosition);

			//スペースチェック (下に表示出来るか確認)
			if (((pCon_AbsPosition.Y - pParent_AbsPosition.Y) + dCon_Actual_Height + iV_Window.Height) <= dParent_Height) {
				// Below the control when it fits. Example: parent height 600, control 400 from the
				// parent top and 30 high, popup 200 high: 400 + 30 + 200 = 630 > 600, so this
				// fails.
				this.iV_Window.Top = pCon_AbsPosition.Y + dCon_Actual_Height;
			} else if ((pCon_AbsPosition.Y - pParent_AbsPosition.Y) >= iV_Window.Height) {
				this.iV_Window.Top = pCon_AbsPosition.Y - iV_Window.Height;
			} else {
				// Fits neither below nor above, so it is aligned with the parent's top edge. In
				// the example above, 400 >= 200 places it above instead.
				this.iV_Window.Top = pParent_AbsPosition.Y;
			}

			//スペースチェック (右に表示出来るか確認)
			if (((pCon_AbsPosition.X - pParent_AbsPosition.X) + dCon_Actual_Width + iV_Window.Width) <= dParent_Width) {
				// The left edges line up when the control's offset, width and popup width fit
				// inside the parent's width.
				this.iV_Window.Left = pCon_AbsPosition.X;
			} else if ((pCon_AbsPosition.X - pParent_AbsPosition.X) >= iV_Window.Width) {
				// Otherwise the popup's right edge lines up with the control's right edge, if
				// there is room to the left.
				this.iV_Window.Left = (pCon_AbsPosition.X + dCon_Actual_Width) - iV_Window.Width;
			} else {
				// With room on neither side, it falls back to the parent's left edge.
				this.iV_Window.Left = pParent_AbsPosition.X;
			}
		}
	}
}
