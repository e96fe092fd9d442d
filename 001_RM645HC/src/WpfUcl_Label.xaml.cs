/*
 * Shows a single string in a WPF user control, with an optional drop shadow on the text. Text
 * reaches the display through property_Data, method_SetData or property_Content, which all end in
 * classBindData.set_Data. set_Data turns each literal backslash-n pair into a real line break and
 * raises PropertyChanged. grid_Main uses that classBindData instance as its DataContext, so
 * bindings beneath it see the new text. Each shadow setter stores its value in a field and calls
 * set_Effect_DropShadow, which copies every field into one shared DropShadowEffect. The other
 * properties pass straight through to the named viewbox, label and text block.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Security;
using System.Windows.Media.Effects;

namespace RM645HC
{
    /// <summary>
    /// WpfUcl_Label.xaml の相互作用ロジック
    /// </summary>
    public partial class WpfUcl_Label : UserControl
    {
        /// <summary>
        /// Field initializers run before this body, so clsBindData and DSEffect already exist here.
        /// InitializeComponent must run before grid_Main or label_Character is touched, because it
        /// creates those named elements.
        /// </summary>
        public WpfUcl_Label()
        {
            InitializeComponent();

            // The DataContext is set once, so clsBindData must never be replaced by another
            // instance. Bindings would stay on the old object and stop updating.
            this.grid_Main.DataContext = this.clsBindData;  //データ結合するターゲットを指定

            // UpdateProperty情報設定
            this.strVersion = "1.0.4.0";
            this.strTitle = "標準ラベル";
            this.strProduct = this.ToString();
            this.strDescription = "SystemDev_T.Yamada";

            // DropShadowEffect初期化
            this.set_Effect_DropShadow();
        }

        //
        // 表示データ設定用pub関数
        //   TwoWayバインド不能時用(Label -> String)
        public void method_SetData(string strBuff)
        {
            // Takes the same newline conversion path as property_Data but does not change the
            // dependency property. After this call, property_Data can still report an older value
            // than the one on screen.
            set_StringData(strBuff);
            return;
        }

        //
        // データ設定
        //   表示データは: native側は全て"文字列(String型)"とする
        //   コントロール側で、適切なデータ型に変換して表示する
        private void set_StringData(string strBuff)
        {
            // Every way of setting text ends here, so the literal backslash-n conversion in
            // set_Data applies to all of them.
            this.clsBindData.set_Data(strBuff);
        }

        //
        // データ参照
        //   表示データはすべて"文字列(String型)"
        private string get_StringData()
        {
            // Returns the converted text, not the raw input. For example, after setting the
            // literal A\nB, this returns A, a line break, then B.
            return this.clsBindData.bind_ReferValue;
        }

        //
        // 文字列の影表示OnOff
        //    bUse
        //  true : 文字列の影表示させる
        //  false: 文字列の影表示させない
        private void set_Effect_DropShadow()
        {
            // Each call copies all six fields again, so changing any one shadow property reapplies
            // the whole set. With the defaults (blur 3, direction 315, opacity 0.8, depth 0
            // because the field is never initialized) the shadow sits directly under the text and
            // only its blur shows.
            if(this.bl_UseDecorateChar)
            {
                this.DSEffect.Color = this.color_DSEffectColor;
                this.DSEffect.BlurRadius = this.db_DSEffectBlurRadius;
                this.DSEffect.ShadowDepth = this.db_DSEffectShadowDepth;
                this.DSEffect.Opacity = this.db_DSEffectOpacity;
                this.DSEffect.Direction = this.db_DSEffectDirection;
                this.DSEffect.RenderingBias = this.db_DSEffectRenderingBias;

                // The same DSEffect instance is attached each time. Turning decoration off only
                // detaches it, and the stored fields are kept, so turning it back on restores the
                // same shadow.
                this.label_Character.Effect = this.DSEffect;
            }
            else
            {
                //非表示
                this.label_Character.Effect = null;
            }

            return;
        }

        //
        // 本体ON/OFF
        //  blSet
        //   true : 以下処理を有効とする
        //   false: 以下処理を無効とする
        //    1.イベント検知
        private void set_IsEnableSetting(bool blSet)
        {
            // 本体のMouseOver,Clickイベント等の反応を制御						
            this.grid_Main.IsEnabled = blSet;

            return;
        }


        ///
        /// 表示値
        /// 
        public static readonly DependencyProperty PropertyData =
            DependencyProperty.Register("property_Data", typeof(String), typeof(WpfUcl_Label),
                new PropertyMetadata("Label", (sender, e) => (sender as WpfUcl_Label).OnPropertyDataChanged(sender, e)));

        /// <summary>
        /// 表示値
        /// </summary>
        [Browsable(true), Description("表示データ\nデータ・バインディング対応"), Category("オリジナル")]
        public String property_Data
        {
            // The registered default is "Label", and the change callback does not run for a
            // default value. The display starts as "Label" only because the classBindData
            // constructor sets that text itself.
            get { return (string)GetValue(PropertyData); }
            set { SetValue(PropertyData, value); }
        }

        /// <summary>
        /// Runs only when the value actually changes, so assigning the current value again does not
        /// reapply the newline conversion.
        /// </summary>
        private void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {

            // The callback passes this control as the sender, so ClassMain refers to the same
            // instance as this.
            var ClassMain = (dObj as WpfUcl_Label);


            // Null is not a String here, so assigning null to property_Data shows "?". This keeps
            // null away from set_Data, which would fail when it calls Split.
            if (e.NewValue is String)
            {
                //" String"を代入したとき

                ClassMain.set_StringData((String)e.NewValue);

                this.strData = (String)e.NewValue;

            }
            else
            {
                //" String以外"を代入したとき

                ClassMain.set_StringData("?");
            }
        }


        // 表示値文字列
        private String strData;

        /// <summary>
        /// 表示文字列を設定
        /// </summary>
        [Browsable(true), Description("表示データ (初期化用)\n※．互換性維持のため存続"), Category("オリジナル")]
        public string property_Content
        {
            // Reads the converted display text and writes without touching property_Data, so this
            // property and property_Data can hold different values. Setting null here reaches
            // Split in set_Data and fails there.
            get { return this.get_StringData(); }
            set { this.set_StringData(value); }
        }


        /// <summary>
        /// 表示基準サイズ
        /// </summary>
        [Browsable(true), Description("文字 表示サイズ設定"), Category("オリジナル")]
        public Stretch property_Stretch
        {
            // Controls how the viewbox scales the label, which is how the text size follows the
            // control size.
            get { return this.viewbox_Stretch.Stretch; }
            set { this.viewbox_Stretch.Stretch = value; }
        }


        ///
        /// 文字の色
        /// 
        private Brush color_CharacterColor = System.Windows.Media.Brushes.Black;

        /// <summary>
        /// 文字の色
        /// </summary>
        [Browsable(true), Description("文字の色"), Category("オリジナル")]
        public Brush property_CharacterColor
        {
            // Writes straight to the label's Foreground, so this setting does not depend on
            // color_CharacterColor.
            get { return this.label_Character.Foreground; }
            set { this.label_Character.Foreground = value; }
        }


        /// <summary>
        /// 文字 水平位置
        /// </summary>
        [Browsable(true), Description("文字 水平位置"), Category("オリジナル")]
        public HorizontalAlignment property_PositionHorizon
        {
            // Aligns the whole viewbox inside the control, not the text within the label.
            get { return (HorizontalAlignment)this.viewbox_Stretch.HorizontalAlignment; }
            set { this.viewbox_Stretch.HorizontalAlignment = value; }
        }


        /// <summary>
        /// 文字 垂直位置
        /// </summary>
        [Browsable(true), Description("文字 垂直位置"), Category("オリジナル")]
        public VerticalAlignment property_PositionVertical
        {
            get { return (VerticalAlignment)this.viewbox_Stretch.VerticalAlignment; }
            set { this.viewbox_Stretch.VerticalAlignment = value; }
        }


        /// <summary>
        /// 文字 表示位置 調整
        /// </summary>
        [Browsable(true), Description("文字位置 微調設定"), Category("オリジナル")]
        public Thickness property_Margin
        {
            // Applies to the label inside the viewbox, so the offset is scaled together with the
            // text.
            get { return (Thickness)this.label_Character.Margin; }
            set { this.label_Character.Margin = value; }
        }


        ///
        /// コントロールの操作 <有効 or 無効>
        /// 
        private bool bl_UseControl = true;

        /// <summary>
        /// コントロールの操作 <有効 or 無効>
        /// </summary>
        [Browsable(true), Description("コントロールの操作 (true = 有効)"), Category("オリジナル")]
        public bool property_UseControl
        {
            // The getter returns the stored flag rather than reading grid_Main.IsEnabled. If
            // IsEnabled is changed elsewhere, the two can differ.
            get { return this.bl_UseControl; }
            set
            {
                this.bl_UseControl = value;
                // Disabling grid_Main stops mouse and click handling for everything inside it.
                this.set_IsEnableSetting(this.bl_UseControl);
            }
        }


        ///
        /// 表示文字に適用する装飾効果(デフォルト = なし)
        /// 
        /// 
        /// Textblock用
        /// 
        [Browsable(true), Description("文字に適用する効果"), Category("オリジナル")]
        public TextDecorationCollection property_TextDecoration
        {
            // Applies to textBlock_Character, a separate element from label_Character, which
            // carries the shadow and margin.
            get { return (TextDecorationCollection)this.textBlock_Character.TextDecorations; }
            set { this.textBlock_Character.TextDecorations = (TextDecorationCollection)value; }
        }


        ///
        /// 文字の装飾 使用閾ル
        /// 
        private bool bl_UseDecorateChar = false;

        /// <summary>
        /// 文字の装飾 使用閾ル
        /// </summary>
        [Browsable(true), Description("文字の装飾 (true = 有効)"), Category("オリジナル (文字装飾)")]
        public bool property_UseDecorateChar
        {
            get { return this.bl_UseDecorateChar; }
            set
            {
                this.bl_UseDecorateChar = value;

                // Adds or removes the shadow immediately using the shadow values already stored.
                this.set_Effect_DropShadow();
            }
        }


        ///
        /// 文字の影表示 影の表示色
        /// 
        ///  影の表示色
        private Color color_DSEffectColor = System.Windows.Media.Colors.DodgerBlue;

        /// <summary>
        /// 影の表示色
        /// </summary>
        [Browsable(true), Description("影の表示色"), Category("オリジナル (文字装飾)")]
        public Color property_DSEffectColor
        {
            get { return this.color_DSEffectColor; }
            // Like the other shadow setters below, this stores the value even while decoration is
            // off. The value then takes effect when decoration is turned on.
            set { this.color_DSEffectColor = value; this.set_Effect_DropShadow(); }
        }


        ///
        /// 文字の影表示 ぼかし半径
        /// 
        ///  影のぼかし効果半径
        private double db_DSEffectBlurRadius = 3;

        /// <summary>
        /// 影のぼかし効果半径
        /// </summary>
        [Browsable(true), Description("影のぼかし効果の半径"), Category("オリジナル (文字装飾)")]
        public double property_DSEffectBlurRadius
        {
            get { return this.db_DSEffectBlurRadius; }
            set { this.db_DSEffectBlurRadius = value; this.set_Effect_DropShadow(); }
        }


        ///
        ///  文字の影表示 影の方向
        ///  
        ///   影角度
        private double db_DSEffectDirection = (double)315;

        /// <summary>
        /// 影の方向 (角度)
        /// </summary>
        [Browsable(true), Description("影の方向設定 (角度)"), Category("オリジナル (文字装飾)")]
        public double property_DSEffectDirection
        {
            get { return this.db_DSEffectDirection; }
            // The angle is in degrees. The default of 315 places the shadow toward the lower
            // right.
            set { this.db_DSEffectDirection = value; this.set_Effect_DropShadow(); }
        }


        ///
        /// 文字の影表示 不透明度
        /// 
        ///  不透明度
        ///   0 で透明, 1 で不透明
        private double db_DSEffectOpacity = 0.8;

        /// <summary>
        /// 影 不透明度
        /// 
        /// 不透明度      
        /// 0 で透明, 1 で不透明
        /// </summary>
        [Browsable(true), Description("影の不透明度"), Category("オリジナル (文字装飾)")]
        public double property_DSEffectOpacity
        {
            get { return this.db_DSEffectOpacity; }
            // Values run from 0 (invisible shadow) to 1 (fully opaque shadow).
            set { this.db_DSEffectOpacity = value; this.set_Effect_DropShadow(); }
        }

        ///
        /// 文字の影表示 影の表示距離(文字からの距離)
        /// 
        /// 影の表示距離(文字からの距離)
        private double db_DSEffectShadowDepth;

        /// <summary>
        /// 影 表示距離
        /// 
        /// 影の表示距離(文字からの距離)
        /// </summary>
        [Browsable(true), Description("影の距離"), Category("オリジナル (文字装飾)")]
        public double property_DSEffectShadowDepth
        {
            // The default of 0 means no offset, so the shadow shows only as a blur around the
            // glyphs until a depth is set.
            get { return this.db_DSEffectShadowDepth; }
            set { this.db_DSEffectShadowDepth = value; this.set_Effect_DropShadow(); }
        }


        ///
        /// システムが速度と品質のどちらに重点を置きながら影を描画するかを設定
        /// 
        private System.Windows.Media.Effects.RenderingBias db_DSEffectRenderingBias;

        /// <summary>
        /// 影のレンダリングバイアス
        /// 
        /// システムが速度と品質のどちらに重点を置きながら影を描画するかを設定
        /// </summary>
        [Browsable(true), Description("システムが速度と品質のどちらに重点を置きながら影を描画するかを設定"), Category("オリジナル (文字装飾)")]
        public System.Windows.Media.Effects.RenderingBias property_DSEffectRenderingBias
        {
            get { return this.db_DSEffectRenderingBias; }
            // The field keeps the enum's zero value until it is set, and set_Effect_DropShadow
            // copies that value onto the effect.
            set { this.db_DSEffectRenderingBias = value; this.set_Effect_DropShadow(); }
        }

        //
        //バージョン情報
        private string strVersion;
        /// <summary>
        /// This and the next three properties have no setter. Their values are fixed in the
        /// constructor and exist only for display in the property grid.
        /// </summary>
        [Browsable(true), Description("Version情報"), Category("オリジナル")]
        public string property_Version
        {
            get { return this.strVersion; }
        }

        //
        //タイトル
        private string strTitle;
        [Browsable(true), Description("タイトル名"), Category("オリジナル")]
        public string property_Title
        {
            get { return this.strTitle; }
        }

        //
        //プロダクト名
        private string strProduct;
        [Browsable(true), Description("プロダクト名"), Category("オリジナル")]
        public string property_Product
        {
            get { return this.strProduct; }
        }

        //
        //作成者
        private string strDescription;
        [Browsable(true), Description("作成者"), Category("オリジナル")]
        public string property_Description
        {
            get { return this.strDescription; }
        }


        ///
        /// 文字の影表示効果
        /// 
        private DropShadowEffect DSEffect = new DropShadowEffect();

        /// <summary>
        /// あらかじめ本体の表示データをバインディング
        /// </summary>
        private classBindData clsBindData = new classBindData();

        /// <summary>
        /// ラベルのデータバインディング用クラス
        /// </summary>
        /// 
        /// メンバ変数に対して、PropertyChangedイベントを発火
        internal class classBindData : INotifyPropertyChanged
        {
            /// <summary>
            /// UI要素のDataContextプロパティを通じ、ラベルで使用するデータを格納
            /// UI要素：WpfUcl_Label.grid_Main
            /// </summary>
            /// 
            //  INotifyPropertyChangedメンバ変数
            public event PropertyChangedEventHandler PropertyChanged;

            // 表示値文字列
            private string strShowData;

            //
            // PropertyChanged用関数
            // 指定文字列の変数に対して、イベント通知を行う
            private void NotifyPropertyChanged(string info)
            {
                // When no binding has subscribed yet there are no handlers, so the change is only
                // stored.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

            //
            // 表示値文字列のSet/Get用関数
            //
            //  [メンバ変数に対してPropertyChangedイベント発火]
            public string bind_ReferValue
            {
                get
                {
                    return strShowData;
                }
                set
                {
                    strShowData = value;

                    // The name passed must match the binding path exactly, or bound elements will
                    // not refresh.
                    NotifyPropertyChanged("bind_ReferValue");
                }
            }

            //
            // 指定データの改行処理
            // 
            //  \n => Enter 処理
            //
            public void set_Data(string strData)
            {
                //入力文字列の解析
                string[] s_array = strData.Split(new string[] { @"\n" }, StringSplitOptions.None);

                //配列数が2以上のとき = \nが含まれているとき
                if (s_array.Length >= 2)
                {
                    // Runs only when at least one literal backslash-n pair is present. For
                    // example, A\nB\nC splits into A, B and C.
                    var sb_Buff = new StringBuilder();

                    // Appends every part except the last with a line break. For A, B and C this
                    // gives A, line break, B, line break.
                    for (int ii = 0; ii < (s_array.Length - 1); ii++)
                    {
                        sb_Buff.Append(s_array[ii] + Environment.NewLine);

                    }

                    // The last part gets no line break. A trailing backslash-n splits off an empty
                    // last part, so A\n becomes A followed by one line break.
                    sb_Buff.Append(s_array[s_array.Length - 1]);

                    strData = sb_Buff.ToString();
                }

                // An empty string splits into one empty part and passes through unchanged. A null
                // argument fails earlier at Split.
                this.bind_ReferValue = strData;
            }

            //コンストラクタ
            public classBindData()
            {
                //今の所は 初期データとして「Label」を入力
                this.bind_ReferValue = "Label";
            }

        } //classBindData end



    }//WpfUcl_Label end
}
