/*
 * Saves caller text to a file chosen in a save dialog and loads it back from an open dialog,
 * adding a header that ties the file to one application and extension. A file starts with a
 * comma-separated line of application name, extension, a count and the owner version, then a
 * timestamp line, then the caller's text line by line, written and read in code page 932
 * (Shift_JIS) with '\n' line ends. method_FileLoad checks the name and extension in that first
 * line against the values given to the constructor and returns the text after the timestamp.
 * Errors and rejected files are reported through Class_GARRETRA_MessageBox on the owner window and
 * not thrown.
 */
#region using

using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

#endregion

namespace WpfUcl_GARRETRA
{
    public class Class_GARRETRA_File
    {
        private Class_GARRETRA_MessageBox classSASMBox;
        private System.Windows.Window winOwner;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog loadFileDialog;
        
        /// <summary>propertyの格納先(拡張子)</summary>
        private string strExtensionAssort;
        /// <summary>propertyの格納先(拡張子名)</summary>
        private string strExtensionName;
        /// <summary>propertyの格納先(アプリケーション名)</summary>
        private string strOwnerType;
        /// <summary>propertyの格納先(アプリケーション_version)</summary>
        private string strOwnerVersion;
        /// <summary>propertyの格納先(アプリケーション付加情報の格納数)</summary>
        private int iInformationDataCount;
        /// <summary>propertyの格納先(アプリケーション_version)[load]</summary>
        private string strLoadOwnerVersion;

        /// <summary>Version情報</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Version情報")]
        public string property_Version
        {
            get { return (strVersion); }
        }
        /// <summary>タイトル名</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("タイトル名")]
        public string property_Title
        {
            get { return (strTitle); }
        }
        /// <summary>プロダクト名</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("プロダクト名")]
        public string property_Product
        {
            get { return (strProduct); }
        }
        /// <summary>作成者</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("作成者")]
        public string property_Description
        {
            get { return (strDescription); }
        }
        /// <summary>プロパティの保存場所：Version情報</summary>
        private string strVersion;
        /// <summary>プロパティの保存場所：タイトル名</summary>
        private string strTitle;
        /// <summary>プロパティの保存場所：プロダクト名</summary>
        private string strProduct;
        /// <summary>プロパティの保存場所：作成者</summary>
        private string strDescription;

        /// <summary>コンストラクタ</summary>
        public Class_GARRETRA_File(System.Windows.Window tempOwner, string buffExtension, string buffName, string buffType, string buffVer, int buffInfo)
        {
            winOwner = tempOwner;
            strExtensionAssort = buffExtension;
            strExtensionName = buffName;
            strOwnerType = buffType;
            strOwnerVersion = buffVer;
            iInformationDataCount = buffInfo;
            // E.g. buffInfo 2 is written as 3 in the file header, and method_FileLoad subtracts
            // one again when reading.
            iInformationDataCount++; // ファイルOwner情報の付加情報分の追加
            strLoadOwnerVersion = "";

            strVersion = "1.0.2.0";
            strTitle = "File Control";
            // The class does not override ToString, so this gives the full type name,
            // WpfUcl_GARRETRA.Class_GARRETRA_File.
            strProduct = this.ToString();
            strDescription = "SystemDev_T.Sample";
        }

        /// <summary>指定ファイルを保存(格納先の指定ウィンドウあり)</summary>
        /// <param name="strData">保存するデータ</param>
        public void method_FileSave(string strData)
        {
            // Empty or null data asks first, with No as the preset button; only Yes continues to
            // the save dialog.
            if (strData == null || strData == "")
            {
                #region 保存データの確認画面

                classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                if (classSASMBox.method_Show("保存するデータがありません。\nファイル保存を継続しますか？", "保存するデータの確認",
                    System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk,
                    System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.No)
                {
                    return;
                }
                // Null becomes empty so Split below works; empty text then writes only the two
                // header lines.
                if (strData == null) { strData = ""; }

                #endregion
            }

            saveFileDialog = new SaveFileDialog();
            DateTime dtNow = DateTime.Now;
            StringBuilder strbtemp = new StringBuilder();
            // The suggested name is the current time as yyMMdd_HH-mm-ss_, then the application
            // name and, when an extension name is set, an underscore and that name.
            strbtemp.Append(dtNow.ToString("yyMMdd_HH-mm-ss_") + strOwnerType);
            if(strExtensionName != "")
            {
                strbtemp.Append("_" + strExtensionName);
            }
            saveFileDialog.FileName = strbtemp.ToString();
            // Two filter entries, the application's extension and all files; FilterIndex 1 selects
            // the first.
            saveFileDialog.Filter = strExtensionName + " ファイル (*." + strExtensionAssort + 
                                    ")| *." + strExtensionAssort + "|すべてのファイル (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.Title = strExtensionName + " 保存";
            // RestoreDirectory resets the process's current directory after the dialog closes.
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == true)
            {
                // OpenFile creates the chosen file or truncates an existing one for writing.
                Stream fileStream = saveFileDialog.OpenFile();

                try
                {
                    StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.GetEncoding(932));
                    StringBuilder strBTemp = new StringBuilder();

                    strBTemp.Append(strOwnerType + ",");
                    strBTemp.Append(strExtensionAssort + ",");
                    // This count is read back by method_FileLoad as the number of extra lines plus
                    // one.
                    strBTemp.Append(iInformationDataCount.ToString() + ",");
                    strBTemp.Append(strOwnerVersion + "\n");
                    // The second line is the save time; method_FileLoad reads and drops it.
                    strBTemp.Append(System.DateTime.Now.ToString("yy/MM/dd_HH-mm-ss") + "\n");
                    char chLibrary = '\n';

                    // Each line is written with its own "\n". The empty piece after a final "\n"
                    // is not written, so a loaded text saves back unchanged.
                    string[] strTemp = strData.Split(chLibrary);
                    // E.g. "a\nb\n" splits into "a", "b" and "", giving 2 lines written.
                    int iLineCount = (strTemp[strTemp.Length - 1] == "") ? strTemp.Length - 1 : strTemp.Length;
                    for (int i = 0; i < iLineCount; i++)
                    {
                        strBTemp.Append(strTemp[i] + "\n");
                    } 

                    streamWriter.Write(strBTemp.ToString());
                    // Closing the writer flushes the buffered text; the finally then closes the
                    // stream again, which has no further effect.
                    streamWriter.Close();
                }
                catch 
                {
                    // A write failure only shows a message; the method still returns normally to
                    // the caller.
                    classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                    classSASMBox.method_Show("ファイル保存に失敗しました。", "ファイル保存 失敗", 
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand,
                        System.Windows.MessageBoxResult.OK);
                }
                finally
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>指定ファイルを読込(格納先の指定ウィンドウあり)</summary>
        public string method_FileLoad()
        {
            loadFileDialog = new OpenFileDialog();

            string strLoadData = "";

            loadFileDialog.Filter = strExtensionName + " ファイル (*." + strExtensionAssort + ")| *." + strExtensionAssort + "|すべてのファイル (*.*)|*.*";
            loadFileDialog.FilterIndex = 1;
            loadFileDialog.Title = strExtensionName + " 読込";
            loadFileDialog.RestoreDirectory = true;

            // A cancelled dialog returns the empty string set above.
            if (loadFileDialog.ShowDialog() == true)
            {
                Stream fileStream = loadFileDialog.OpenFile();

                try
                {
                    StreamReader streamReader = new StreamReader(fileStream, Encoding.GetEncoding(932));
                    
                    // The header line is split on commas, colons and '\n'.
                    char[] chLibrary = { ',', ':', '\n' };
                    string[] strlisttest;
                    // ReadLine returns null on an empty file, so Split throws and the catch
                    // reports a load failure.
                    strlisttest = streamReader.ReadLine().Split(chLibrary);

                    // Only a header with 2 to 4 fields passes; the header written by
                    // method_FileSave has 4: application, extension, count and version.
                    if (strlisttest.Length >= 2 && strlisttest.Length <= 4) // データ数チェック
                    {
                        // CompareTo returns 0 for equal strings under the current culture's
                        // comparison.
                        if (strOwnerType.CompareTo(strlisttest[0]) == 0) // アプリケーション名チェック
                        {
                            if (strExtensionAssort.CompareTo(strlisttest[1]) == 0) // 拡張子チェック
                            {
                                int HowVGdata;
                                if (int.TryParse(strlisttest[2], out HowVGdata))
                                {
                                    strLoadOwnerVersion = strlisttest[3];

                                    // Skips the timestamp line.
                                    streamReader.ReadLine();
                                    // 付加情報(ファイルOwner情報 ～ 現在時刻)以外のデータを取得
                                    if (HowVGdata >= 1)
                                    {
                                        // The count includes the header itself; e.g. a stored
                                        // count of 3 reads 2 lines in the loop below.
                                        HowVGdata--;
                                    }
                                    else { HowVGdata = 0; }

                                    for (int i = 0; i < HowVGdata; i++)
                                    {
                                        strLoadData += streamReader.ReadLine() + "\n";
                                    }

                                    // 読込
                                    while (streamReader.Peek() >= 0)
                                    {
                                        strLoadData += (streamReader.ReadLine() + "\n");
                                    }
                                }
                                else // 付加情報の行数のデータ不正
                                {
                                    classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                                    // The message includes the count field as read, to show what
                                    // failed to parse.
                                    classSASMBox.method_Show("データの変換に失敗しました。\nデータが破損している可能性があります。" +
                                        "\n当該処理　：付加情報の行数チェック\n当該データ：" + strlisttest[2], "ファイル読込 失敗",
                                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand,
                                        System.Windows.MessageBoxResult.OK);
                                }
                            }
                            else // 拡張子が異なる場合
                            {
                                classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                                classSASMBox.method_Show("読込んだファイルは " + strExtensionName + " ファイルではありません。", "ファイル読込 無効",
                                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk,
                                    System.Windows.MessageBoxResult.OK);
                            }
                        }
                        else // アプリケーション名が異なる場合
                        {
                            classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                            classSASMBox.method_Show("読込んだファイルは " + strOwnerType + " の読込対象ファイルではありません。", "ファイル読込 無効",
                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk,
                                System.Windows.MessageBoxResult.OK);
                        }
                    }
                    else//読込んだデータ数が規定数ではない場合
                    {
                        classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                        classSASMBox.method_Show("規定ファーマット外のファイルのため、読込ができません。", "ファイル読込 無効",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk,
                            System.Windows.MessageBoxResult.OK);
                    }
                }
                catch
                {
                    classSASMBox = new Class_GARRETRA_MessageBox(winOwner);
                    classSASMBox.method_Show("ファイル読込に失敗しました。", "ファイル読込 失敗",
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand,
                        System.Windows.MessageBoxResult.OK);
                }
                finally
                {
                    fileStream.Close();
                }
            }
            // Any rejected or failed file also returns an empty string, the same value as a
            // cancel.
            return strLoadData;
        }
    }
}
