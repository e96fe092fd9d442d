/*
 * Saves and loads text through the standard save and open dialogs, wrapping the data in a two-line
 * header and reporting problems through Class_GARRETRA_MessageBox. A save writes the owner type,
 * extension, information count and owner version on the first line, a timestamp on the second,
 * then the data lines. A load checks the first line's owner type and extension against the
 * constructor's values, skips the timestamp and returns the remaining lines as one string. Both
 * directions use code page 932 and the same filter built from the extension and its display name,
 * and the suggested save name depends on the DEF_FILE_ADD_INFO mode and extra text last given to
 * method_FileSave.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows;

//---------------------------------------------------------------------
// ファイル入出力制御クラス
//---------------------------------------------------------------------

namespace RM645HC
{
    /// <summary>
    /// One instance serves one kind of file: the extension, owner type and version fixed in the
    /// constructor are what a save writes and what a load requires.
    /// </summary>
    public class Class_GARRETRA_File
    {
        /// <summary>
        /// MessageBox オーナー情報
        /// </summary>
        Class_GARRETRA_MessageBox classSASMBox;

        /// <summary>
        /// ウインドウオーナー情報
        /// </summary>
        Window winOwner;

        /// <summary>
        /// 保存用ダイアログ情報
        /// </summary>
        SaveFileDialog saveFileDialog;

        /// <summary>
        /// 読込用ダイアログ情報
        /// </summary>
        OpenFileDialog loadFileDialog;

        /// <summary>
        /// 拡張子の仕分け用文字列
        /// </summary>
        string strExtensionAssort;

        /// <summary>
        /// 拡張子下余長説明用文字列（読込時ダイアログにて利用）
        /// </summary>
        string strExtensionName;

        /// <summary>
        /// File保存するウインドウ名
        /// </summary>
        string strOwnerType;

        /// <summary>
        /// 親ウインドウのVersion情報
        /// </summary>
        string strOwnerVersion;

        /// <summary>
        /// ファイル保存時に、ファイル情報共に保存する情報数
        /// </summary>
        int iInformationDataCount;

        /// <summary>
        /// 読込んだファイルのOwner Version 情報
        /// </summary>
        string strLoadOwnerVersion;

        /// <summary>
        /// ファイル名に予定入力する情報
        /// </summary>
        DEF_FILE_ADD_INFO def_FileNameInfo;
        /// <summary>
        /// ファイル名に予定入力する入力値
        /// </summary>
        string str_AddData;

        #region 各モジュールの設定情報 

        /// <summary>
        /// Version情報（プロパティ）
        /// </summary>
        [Browsable(false), Description("Version情報")]
        public string property_Version
        {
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
        /// 初期化呼出し
        /// </summary>
        /// <param name="tempOwner">Ownerウインドウの情報を取得する</param>
        /// <param name="buffExtensionAssort">拡張子　例　csv</param>
        /// <param name="buffExtensionName">フォーマット名　例　通常CSVファイル</param>
        /// <param name="buffExtensionName">保存するウインドウ名　　例　File制御（File操作）、　メール内容通知   MainWindow</param>
        /// <param name="buffOwnerVersion">保存時ファイル情報のバージョン情報</param>
        /// <param name="buffInformationDataCount">保存時ファイル情報内の情報数</param>
        public Class_GARRETRA_File(Window tempOwner, string buffExtension, string buffName, string buffType, string buffVer, int buffInfo)
        {
            winOwner = tempOwner;
            strExtensionAssort = buffExtension;
            strExtensionName = buffName;
            strOwnerType = buffType;
            strOwnerVersion = buffVer;
            iInformationDataCount = buffInfo;
            // The count written is buffInfo + 1, so buffInfo 1 writes 2; the load side subtracts
            // one again for the timestamp line it has already read.
            iInformationDataCount = iInformationDataCount + 1;  //ファイル情報行数 + 情報（ファイル情報自体のにコメントを除いた）行数
            // Empty until a load gets past the header checks; then it holds the fourth field of
            // that file's first line.
            strLoadOwnerVersion = "";
            def_FileNameInfo = DEF_FILE_ADD_INFO.デフォルトのファイル名;
            // These describe this class itself, not the owner or the assembly; strProduct is
            // ToString(), which gives the type's full name.
            strVersion = "1.0.3.0";
            strTitle = "File Control";
            strProduct = ToString();
            strDescription = "SystemDev_K.Sato";
        }

        #region ファイル書込み
        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <param name="strData"></param>
        public void method_FileSave(string strData)
        {
            // Resets the naming mode, so the suggested file name is whatever str_AddData holds
            // from an earlier three-argument call.
            def_FileNameInfo = DEF_FILE_ADD_INFO.デフォルトのファイル名;
            garretra_File_SaveData(strData);
        }
        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <param name="strData">出力するデータ</param>
        /// <param name="defFileNameInfo">ファイル名に付加する情報</param>
        /// <param name="strAdd">ファイル名に追加する情報</param>
        public void method_FileSave(string strData, DEF_FILE_ADD_INFO defFileNameInfo, string strAdd)
        {
            // Both values stay in fields, are read by garretra_File_CreateFileName during this
            // save, and remain in place for later calls.
            def_FileNameInfo = defFileNameInfo;
            if(strAdd == null)
            {
                str_AddData = "";
            }
            str_AddData = strAdd;
            garretra_File_SaveData(strData);
        }

        #endregion
        #region ファイル読込み

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <returns>読込んだファイル情報</returns>
        public string method_FileLoad()
        {
            loadFileDialog = new OpenFileDialog();
            string buffstrData;
            buffstrData = "";
            //ダイアログの設定
            loadFileDialog.Filter = strExtensionName + " ファイル (*." + strExtensionAssort + ")| *." + strExtensionAssort + "|すべてのファイル (*.*)|*.*";
            loadFileDialog.FilterIndex = 1;
            loadFileDialog.Title = strExtensionName +" 読込";
            loadFileDialog.RestoreDirectory = true;

            // On cancel nothing is read and "" is returned.
            if (loadFileDialog.ShowDialog() == true)
            {
                Stream stream = loadFileDialog.OpenFile();
                try
                {
                    //ストリーム
                    StreamReader strread = new StreamReader(stream, System.Text.Encoding.GetEncoding(932));
                    // An empty file makes ReadLine return null, so Split throws and the catch
                    // shows the load-failure message. A valid header such as "Owner,csv,2,1.0"
                    // splits into four pieces.
                    char[] cBuff = new char[] {',',':','\n'};   //分割用キャラクタ
                    //ファイルの情報部読込　（※ 形式　各情報：値名,値  で保存する。分割キャラクタが増えれば要修正）
                    string[] strInformation = strread.ReadLine().Split(cBuff);
                    if (strInformation.Length >= 2 && strInformation.Length <= 4)
                    {
                        // CompareTo returns 0 for equal text, so the owner type and then the
                        // extension must match the constructor's values; each mismatch gets its
                        // own message and "" is returned.
                        if (strOwnerType.CompareTo(strInformation[0]) == 0)      //ファイルiD確認　（親クラス名があっているかを確認）
                        {
                            if (strExtensionAssort.CompareTo(strInformation[1]) == 0)  //ファイルiD確認　（拡張子が一致しているか）
                            {
                                int buffIntRead;

                                // A non-numeric count shows a conversion error that quotes the bad
                                // field, and "" is returned.
                                if (int.TryParse(strInformation[2], out buffIntRead)) //ファイル情報数取得
                                {
                                    strLoadOwnerVersion = strInformation[3];
                                    // The second line is the save timestamp and is discarded.
                                    strread.ReadLine();         //保存日時等の情報用

                                    //ファイル情報の分処置カウントを減らして、データ読込ができるようにする。
                                    if (buffIntRead >= 1)
                                    { buffIntRead = buffIntRead - 1; }
                                    else
                                    { buffIntRead = 0; }

                                    // Lines after the timestamp are appended with a '\n' each:
                                    // first the counted ones, then the rest until Peek reports the
                                    // end of the stream.
                                    for (int i = 0; i < buffIntRead; i++)
                                    {
                                            buffstrData = buffstrData + strread.ReadLine() + "\n";
                                    }

                                    while (strread.Peek() >= 0)
                                    {
                                        buffstrData = buffstrData + strread.ReadLine() + "\n";
                                    }
                                }
                                else
                                {//データ変換エラー
                                    // A new message helper owned by the same window is created for
                                    // each message.
                                    classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                                    classSASMBox.method_Show("データの変換に失敗しました。\nデータが破損している可能性があります。\n当該処理　：付加情報の行数チェック\n当該データ："
                                        + strInformation[2], "ファイル読込 失敗",
                                        MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                                }
                            }
                            else
                            {//再度指定するようメッセージ表示
                                classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                                classSASMBox.method_Show("読込んだファイルは " + strExtensionName + " ファイルではありません。", "ファイル読込 無効",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                            }
                        }
                        else
                        {//再度指定するようメッセージ表示
                            classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                            classSASMBox.method_Show("読込んだファイルは " + strOwnerType + " の読込対象ファイルではありません。", "ファイル読込 無効",
                                MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                        }
                    }
                    else
                    {//再度指定するようメッセージ表示
                        classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                        classSASMBox.method_Show("規定ファーマット外のファイルのため、読込ができません。", "ファイル読込 無効",
                         MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
                    }
                }
                catch
                {//Errorの場合　Errorを表示する。
                    // Reached on any exception from opening the reader, reading or the header
                    // checks.
                    classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                    classSASMBox.method_Show("ファイル読込に失敗しました。", "ファイル読込 失敗",
                        MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                }
                finally
                {
                    // Closes the dialog's stream whether or not reading succeeded.
                    stream.Close();
                }
            }
            return buffstrData;
        }

        #endregion

        #region File制御


        /// <summary>
        /// ファイル保存自クラスの処置
        /// </summary>
        /// <param name="strData">保存するデータを入力してください</param>
        private void garretra_File_SaveData(string strData)
        {
            //保存するデータが存在するか
            if (strData == null || strData == "")
            {//データがない場合
                // Null or empty data asks whether to continue, with No as the default; No returns
                // without showing the save dialog.
                classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                MessageBoxResult Buff_MessageBoxResult =
                classSASMBox.method_Show("保存するデータがありません。\nファイル保存を継続しますか？","保存するデータの確認", 
                    MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No);
                if (Buff_MessageBoxResult == MessageBoxResult.No)
                {//原因　Noを選択された
                    return;
                }
                //Yesの場合新規データとして保存する
                if(strData == null)
                {//Stream出力ができるようにENDATAを文字列にし、データは空にする
                    // A Yes with null continues with "" so the Split below can run.
                    strData = "";
                }
            }

            //保存ダイアログの表示
            saveFileDialog = new SaveFileDialog();
            // The suggested name comes from the current naming mode and str_AddData.
            saveFileDialog.FileName = garretra_File_CreateFileName();
            saveFileDialog.Filter = strExtensionName + " ファイル (*."+ strExtensionAssort +")| *."+ strExtensionAssort +"|すべてのファイル (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.Title = strExtensionName + " 保存";
            saveFileDialog.RestoreDirectory = true;

            //OKボタンがクリックされたとき
            if (saveFileDialog.ShowDialog() == true)
            {
                // OpenFile opens the chosen file for writing; the header and data are built in
                // memory and written in one Write call.
                Stream stream = saveFileDialog.OpenFile();
                try
                {
                    StreamWriter strWrit = new StreamWriter(stream, System.Text.Encoding.GetEncoding(932));
                    StringBuilder buffStringBuilder = new StringBuilder();
                    //ファイル情報部書込み　バージョン情報
                    buffStringBuilder.Append(strOwnerType + ",");
                    buffStringBuilder.Append(strExtensionAssort + ",");
                    // With owner "Owner", extension "csv", count 2 and version "1.0", the first
                    // line becomes Owner,csv,2,1.0.
                    buffStringBuilder.Append(iInformationDataCount.ToString() + ",");
                    buffStringBuilder.Append(strOwnerVersion + "\n");
                    //ファイル情報部の保存日時情報書込み　（保存実施時間：年月日_時分秒）
                    buffStringBuilder.Append(DateTime.Now.ToString("yy/MM/dd_HH-mm-ss") + "\n");
                    //ファイルのデータ情報部書込み
                    char[] cBuff = new char[] { '\n' };   //分割用キャラクタ
                    // Each line is written with its own '\n'. The empty piece after a final '\n'
                    // is not written, so "a\nb" and "a\nb\n" are both written as "a\nb\n", and
                    // a loaded text saves back unchanged.
                    string[] str = strData.Split(cBuff);
                    // For "", the split gives one empty piece, iLineCount becomes 0, and the file
                    // holds only the two header lines.
                    int iLineCount = (str[str.Length - 1] == "") ? str.Length - 1 : str.Length;
                    for (int i = 0; i < iLineCount; i++)
                    {
                        buffStringBuilder.Append(str[i] + "\n");
                    }
                    strWrit.Write(buffStringBuilder.ToString());
                    // Closing the writer flushes its buffered text to the stream before the
                    // finally closes the stream.
                    strWrit.Close();
                }
                catch
                {
                    // Any failure while creating the writer or writing shows this error instead of
                    // propagating.
                    classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                    classSASMBox.method_Show("ファイル保存に失敗しました。", "ファイル保存 失敗",
                     MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                }
                finally
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// ファイル名の生成
        /// </summary>
        /// <returns>ファイル名</returns>
        private string garretra_File_CreateFileName()
        {
            string buffStringBuilder;
            // In default mode str_AddData alone is the name, so it must have been set by an
            // earlier three-argument call to give one.
            if (def_FileNameInfo == DEF_FILE_ADD_INFO.デフォルトのファイル名)
            {
                buffStringBuilder = str_AddData;
            }
            else
            {
                //先頭に時間のみ
                DateTime DT_Now = DateTime.Now;
                StringBuilder buff_StringBuilder = new StringBuilder();
                // The other modes build the current time as yyMMdd_HH-mm-ss_, then the owner type,
                // then "_" and the format name if it is not empty, with str_AddData placed before
                // (先頭) or after (最後尾). For example, owner "Owner", name "CSV" and extra "X" at the
                // end give yyMMdd_HH-mm-ss_Owner_CSVX.
                if (def_FileNameInfo == DEF_FILE_ADD_INFO.デフォルトのファイル名に追加_先頭)
                {
                    buff_StringBuilder.Append(str_AddData);
                }
                buff_StringBuilder.Append(DT_Now.ToString("yyMMdd_HH-mm-ss_") + strOwnerType);
                //フォーマット名があれば、挿入
                if (strExtensionName != "")
                {
                    buff_StringBuilder.Append("_" + strExtensionName);
                }
                if (def_FileNameInfo == DEF_FILE_ADD_INFO.デフォルトのファイル名に追加_最後尾)
                {
                    buff_StringBuilder.Append(str_AddData);
                }
                buffStringBuilder = buff_StringBuilder.ToString();
            }
            return buffStringBuilder;
        }

        #endregion
    }
}
