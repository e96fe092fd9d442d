/*
 * Drives the multi-step device dialogues of the main window as small state machines. A caller
 * invokes SequenceSelect, which picks a handler from cRM645HCModel.u8_Window, then from u8_Page,
 * and each handler runs the one step selected by u8_Sequence. Steps that send a request leave
 * u8_Sequence unchanged, so the next step runs only after something else advances the counter. A
 * few steps advance it themselves, such as countdown waits, log loads and checks. After the setup
 * and recheck flows finish, a CSV summary of the model's values is written next to the application
 * and then packed into a password-protected zip. Received serial data is handed back to the UI
 * thread through the event handler at the end.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Reflection;                                    // バージョン取得用
using RM645HC.Model;
using Microsoft.Win32;                                      // 設定ファイル保存用
using System.Text;                                          // 設定ファイル保存用
using Ionic.Zlib;
using Ionic.Zip;
using LiveCharts;
using LiveCharts.Wpf;

namespace RM645HC
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Setting u8_Window to 0 makes SequenceSelect a no-op, so no sequence step fires while the
		/// settings page is shown. Navigation is done after the model state is set.
		/// </summary>
		public void Show_Page2_1()
		{
			cRM645HCModel.u8_Window = 0;
			cRM645HCModel.u8_Page = 2;
			cRM645HCModel.str_TopText = "設定画面";

			Navi = (Frame.NavigationService);
			Navi.Navigate(cPage2_1);
			RemoveAllJournals(Navi);
		}

		#region 任意のウインドウを開く
		/// <summary>
		/// Each call runs at most one step. Window 0 and any value outside 1 to 7 do nothing, so
		/// these values also act as the idle state.
		/// </summary>
		private void SequenceSelect()
		{
			switch (cRM645HCModel.u8_Window)
			{
				case 0:
					break;
				case 1:
					SequenceNewSet();
					break;
				case 2:
					SequenceCheckSet();
					break;
				case 3:
					SequencePageLog();
					break;
				case 4:
					SequencePageGraph();
					break;
				case 5:
					SequencePageSet();
					break;
				case 6:
					SequencePageState();
					break;

				case 7:
					SequencePageSoftware();
					break;
				default:
					break;
			}
		}
		#endregion

		#region 任意のウインドウを開く【初期設定】
		/// <summary>
		/// Dispatches on u8_Page to the initial-setup page handlers. Page values outside 0 to 9
		/// fall to default and do nothing.
		/// </summary>
		private void SequenceNewSet()
		{
			switch (cRM645HCModel.u8_Page)
			{
				// Page3_0 初期接続
				case 0:
					SequencePage3_0();
					break;
				// Page3_1 システム編集
				case 1:
					SequencePage3_1();
					break;
				// Page3_2 基本設定
				case 2:
					SequencePage3_2();
					break;
				// Page3_3 相回転
				case 3:
					SequencePage3_3();
					break;
				// Page3_4 微地絡
				case 4:
					SequencePage3_4();
					break;
				// Page3_5 無線ユニット
				case 5:
					SequencePage3_5();
					break;
				// Page3_6 無線ユニット（絶縁低下警報継続回数）
				case 6:
					SequencePage3_6();
					break;
				// Page3_7 警報SMS通知設定
				case 7:
					SequencePage3_7();
					break;
				// Page3_8 監視地上
				case 8:
					SequencePage3_8();
					break;
				// Page3_9 監視地上SMS警報通知設定
				case 9:
					SequencePage3_9();
					break;
				default:
					break;
			}
		}
		#endregion

		#region 任意のウインドウを開く【記録表示】
		/// <summary>
		/// Log-read flow: value fetch, threshold fetch, measurement log, ground-fault log, then
		/// graph window. Each send step waits for u8_Sequence to be advanced before the next case
		/// runs.
		/// </summary>
		private void SequencePageLog()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// 実効値取得
				case 0:
					Send_ValueCall();
					break;

				// しきい値取得
				case 1:
					Send_ThresholdCall();
					break;

				// 計測ログ取得（最大30秒待ち）
				case 2:
					// The flag is raised before sending. ucl_SerialComm_event_ReceiveData_Complete
					// clears it again when a reply completes.
					cRM645HCModel.b_SendLogFlg = true;
					// The progress counter and bar are reset only when Send_Log_Measure reports
					// true. Hiding before showing restarts the bar from a fresh state.
					if (Send_Log_Measure())
					{
						cRM645HCModel.i_ProgressValue_Measure = 0;
						Hidden_WindowProgressBar();
						Show_WindowProgressBar();
					}
					break;

				// 微地絡検出ログ取得
				case 3:
					Send_Log_DG();
					break;

				// ウィンドウ切替え
				case 4:
					// The progress bar opened in step 2 is closed before the graph window takes
					// over.
					Hidden_WindowProgressBar();
					Show_WindowGraph();
					break;
				default:
					break;
			}
		}
		#endregion

		#region 任意のウインドウを開く【グラフ】
		private void SequencePageGraph()
		{
			// Unlike the send-based flows, this one advances u8_Sequence itself. A load that
			// returns false leaves the counter at the same value, so the next call retries the
			// same file.
			switch (cRM645HCModel.u8_Sequence)
			{
				case 0:
					// 計測ログ読み込み
					cRM645HCModel.b_Sequence = false;
					if (LoadMeasureLog(cPage1_2.str_Measure_FullPath))
					{
						cRM645HCModel.u8_Sequence++;
						cRM645HCModel.b_Sequence = true;
					}
					else
					{
						cRM645HCModel.b_Sequence = false;
					}
					break;
				case 1:
					// 微地絡ログ読み込み
					cRM645HCModel.b_Sequence = false;
					if (LoadDgLog(cPage1_2.str_Dg_FullPath))
					{
						cRM645HCModel.u8_Sequence++;
						cRM645HCModel.b_Sequence = true;
					}
					else
					{
						cRM645HCModel.b_Sequence = false;
					}
					break;

				// ウィンドウ切替え
				case 2:
					// Reached only after both logs have loaded, because steps 0 and 1 increment
					// u8_Sequence only on success.
					Show_Page1_1();
					Show_WindowGraph();
					break;
				default:
					break;
			}
		}
		#endregion

		#region 任意のウインドウを開く【設定】
		private void SequencePageSet()
		{
			switch (cRM645HCModel.u8_Page)
			{
				case 0:
					// Page2_1 設定
					SequencePageSet0();
					break;
				case 1:
					// Page2_2 時刻設定
					SequencePageSet1();
					break;
				// Page 2 has no sequence work, so selecting it while this window is active does
				// nothing.
				case 2:
					// Page2_3 リセット	
					break;
				default:
					break;
			}
		}

		private void SequencePageSet0()
		{
			// 実効値取得
			switch (cRM645HCModel.u8_Sequence)
			{
				case 0:
					Send_ValueCall();
					break;

				case 1:
					Show_WindowSet();
					break;
				default:
					break;
			}
		}
		private void SequencePageSet1()
		{
			// Any u8_Sequence other than 0, 1 or 2 lands in default. That path resets the sequence
			// and stops the set window's timer.
			switch (cRM645HCModel.u8_Sequence)
			{
				// 時刻設定
				case 0:
					Send_TimeSet();
					break;
				// スレーブ局パラメータ設定
				case 1:
					Send_ValueSet_PageSlaveSet();
					break;
				// 完了
				case 2:
					// Init_Sequence runs before the message box, so the state machine is already
					// reset while the dialog is open. The set window's timer is restarted after
					// the dialog.
					Init_Sequence();
					MessageBox_Show("設定完了しました。", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					cWindowSet.DispatcherTimer_Start();
					break;
				// エラー
				default:
					Init_Sequence();
					cWindowSet.DispatcherTimer_Stop();
					break;
			}
		}
		#endregion

		#region 任意のウインドウを開く【状態監視】
		/// <summary>
		/// State-monitor flow: version, measured values and device time are fetched in that order
		/// before the state window is shown.
		/// </summary>
		private void SequencePageState()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// バージョン取得
				case 0:
					Send_VersionCall();
					break;

				// 実行値取得
				case 1:
					Send_ValueCall();
					break;

				// 時刻取得
				case 2:
					Send_Watch();
					break;

				// ウィンドウ切替え
				case 3:
					Show_WindowState();
					break;
				default:
					break;
			}
		}
		#endregion

		#region 任意のウインドウを開く【ソフトウェアバージョンアップ】
		private void SequencePageSoftware()
		{
			switch (cRM645HCModel.u8_Page)
			{
				// 初期 バージョン確認
				case 0:
					SequenceSoftwarePage0();
					break;
				// バージョン確認
				case 1:
					SequenceSoftwarePage1();
					break;
				// ソフトウェア更新
				case 2:
					SequenceSoftwarePage2();
					break;
				default:
					break;
			}
		}

		private void SequenceSoftwarePage0()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// デバイス状態取得
				case 0:
					Send_ValueCall();
					break;

				// 無線ユニット接続表示
				case 1:
					// Only bit 0x20 of u16_DeviceState2 is tested. Any other bits set in the value
					// do not affect this branch.
					if ((cRM645HCModel.u16_DeviceState2 & 0x20) == 0x20)
					{
						Show_WindowSoftware();
					}
					else
					{
						Init_Sequence();
						MessageBox_Show("無線ユニットが接続されていません。\r\n設定画面に戻ります。", MessageBoxButton.OK, MessageBoxImage.Warning);
					}
					break;

				default:
					break;
			}
		}

		private void SequenceSoftwarePage1()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// メインステータス取得
				case 0:
					Send_Unit_Watch();
					break;

				// バージョン確認
				case 1:
					// Only status codes 0x0B and 0x15 let the version request go out. Any other
					// status resets the sequence and shows str_Unit_Main_Status as text in the
					// message.
					if (cRM645HCModel.u8_Unit_Main_Status == 0x0B || cRM645HCModel.u8_Unit_Main_Status == 0x15)
					{
						Show_WindowMessage("無線ユニットのバージョンを読込中\r\n（読込待ち時間：最大３０秒)");
						Send_SoftwareVersionCall();
					}
					else
					{
						Init_Sequence();
						MessageBox_Show("無線ユニットは現在" + cRM645HCModel.str_Unit_Main_Status + "中です。\r\n少し待って再度お試しください", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
					break;

				// メッセージ表示
				case 2:
					// Closes the wait message opened in step 1 before showing the version reported
					// in str_Unit_Version.
					Hidden_WindowMessage();
					MessageBox_Show("Ver：" + cRM645HCModel.str_Unit_Version, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					break;

				default:
					break;
			}
		}

		private void SequenceSoftwarePage2()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// メインステータス取得
				case 0:
					Send_Unit_Watch();
					break;

				// バージョン確認
				case 1:
					// Same status gate as the version check. Only 0x0B or 0x15 allows the update
					// command to be sent.
					if (cRM645HCModel.u8_Unit_Main_Status == 0x0B || cRM645HCModel.u8_Unit_Main_Status == 0x15)
					{
						Show_WindowMessage("無線ユニットのバージョンを更新中\r\n（更新待ち時間：最大３０分)");
						Send_SoftwareUpdate();
					}
					else
					{
						Init_Sequence();
						MessageBox_Show("無線ユニットは現在" + cRM645HCModel.str_Unit_Main_Status + "中です。\r\n少し待って再度お試しください", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
					break;

				// メッセージ表示
				case 2:
					// Closes the update wait message before showing the result held in
					// str_Unit_Update.
					Hidden_WindowMessage();
					MessageBox_Show("更新結果：" + cRM645HCModel.str_Unit_Update, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_0】
		private void SequencePage3_0() 
		{
			// 初期ウェイト
			switch (cRM645HCModel.u8_Sequence)
			{
				// 通信正常表示
				case 0:
					Send_Watch();
					// The title is reset here because Page3_5 can change it to the unit-setting
					// title on an earlier run.
					cWindowNewSet.Title = "初期設定";
					break;

				// 初期設定Page3_1表示
				case 1:
					Show_WindowNewSet(1);
					break;
				default:
					break;
			}
		}
		#endregion
		
		#region シークエンス【初期設定Page3_1】
		private void SequencePage3_1()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ初期値
				case 0:
					Send_TimeCall();
					break;
				case 1:
					Send_ValueCall();
					break;

				// 初期設定Page3_2表示
				case 2:
					Show_WindowNewSet(2);
					break;
				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_2】
		private void SequencePage3_2()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ書込み（絶縁低下／計測値／しきい値／相回転無し）
				case 0:
					// The two writes are split across steps 0 and 1, so the second runs only after
					// the first has been advanced past.
					Send_ValueSet_Page3_2_1();
					break;

				// パラメータ書込み（警報復帰値／しきい値／相回転）
				case 1:
					Send_ValueSet_Page3_2_2();
					break;

				// 製造番号
				case 2:
					Send_Maker();
					break;

				// 初期設定Page3_3表示
				case 3:
					Show_WindowNewSet(3);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_3】
		private void SequencePage3_3()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ書込み
				case 0:
					Send_ValueSet_Page3_3_1();
					break;

				// 相回転設定（MCBコマンド）
				case 1:
					Send_Rotation();
					break;

				// 初期設定Page3_4表示
				case 2:
					Show_WindowNewSet(4);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_4】
		private void SequencePage3_4()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ書込み
				case 0:
					Send_ValueSet_Page3_4_1();
					break;

				// カウンタ設定
				case 1:
					// The counter is armed before the send, so it is already 30 when step 2 starts
					// counting down.
					cRM645HCModel.i_Wait = 30;		// 30秒ウェイト設定
					Send_ValueSet_Page3_4_2();
					break;

				// 30秒ウェイト
				case 2:
					// ウェイト終了
					if (--cRM645HCModel.i_Wait <= 0)
					{
						cRM645HCModel.u8_Sequence++;
					}
					break;

				case 3:
					Send_ValueSet_Page3_4_3();
					break;

				// 初期設定Page3_5表示
				case 4:
					Show_WindowNewSet(5);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_5】
		private void SequencePage3_5()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// 日付取得
				case 0:
					Send_Watch();
					break;

				// 無線ユニット確認
				case 1:
					// When bit 0x20 is set, this step advances u8_Sequence itself instead of
					// waiting for a reply. The window title is chosen by b_ComSetFlg.
					if ((cRM645HCModel.u16_DeviceState2 & 0x20) == 0x20)
					{
						if (!(cRM645HCModel.b_ComSetFlg))
						{
							cWindowNewSet.Title = "初期設定";
						}
						else
						{
							cWindowNewSet.Title = "無線ユニット設定";
						}
						cRM645HCModel.u8_Sequence++;
					}
					else
					{
						// 無線ユニットが接続されていません
						Init_Sequence();
						MessageBox_Show("無線ユニットが接続されていません。\r\n設定を終了します。", MessageBoxButton.OK, MessageBoxImage.Warning);
						if (!(cRM645HCModel.b_ComSetFlg))
						{
							Show_WindowNewSet(11);
							SaveDataPageB();
						}
						else
						{
							Show_WindowMain();
						}
					}
					break;

				// 装置情報取得
				case 2:
					Send_ValueCall();
					break;

				case 3:
					// Only u8_Mode values 0 and 1 pick a page. Any other value leaves this step
					// doing nothing on every call.
					if (cRM645HCModel.u8_Mode == 1)
					{
						Show_WindowNewSet(17);
					}
					else if (cRM645HCModel.u8_Mode == 0)
					{
						Show_WindowNewSet(19);
					}
					break;

				// 絶縁低下警報継続回数設定（常設型）
				case 4:
					Show_WindowNewSet(18);
					break;

				// 初回送信電話番号①設定（監視型）
				case 5:
					Show_WindowNewSet(20);
					break;

				// 無線ユニット日付読み込み
				case 8:
					Send_Watch();
					break;

				// ウィンドウ表示（無線ユニット有設定完了）
				case 9:
					// The summary is written right after the completion page is shown, using the
					// model values at that moment.
					Show_WindowNewSet(11);
					SaveDataPageB();
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_6】
		private void SequencePage3_6()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ書込み
				case 0:
					Send_ValueSet_Page3_6();
					break;

				// 初期設定Page3_7表示
				case 1:
					Show_WindowNewSet(7);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_7】
		private void SequencePage3_7()
		{
			// Only step 0 does anything. b_ComSetFlg separates a first-time setup, which saves
			// summary C, from a unit-only run, which saves F or just returns to main.
			if (cRM645HCModel.u8_Sequence == 0)
			{
				if (!cRM645HCModel.b_ComSetFlg)
				{
					Show_WindowNewSet(12);
					SaveDataPageC();
				}
				else
				{
					if (cRM645HCModel.b_ComSetFlg_NumberSet)
					{
						Show_WindowNewSet(15);
						SaveDataPageF();
					}
					else
					{
						Show_WindowMain();
					}
				}
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_8】
		private void SequencePage3_8()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ書込み
				case 0:
					Send_ValueSet_Page3_8();
					break;

				// 初期設定Page3_9表示
				case 1:
					Show_WindowNewSet(9);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【初期設定Page3_9】
		private void SequencePage3_9()
		{
			// Mirrors SequencePage3_7 for the monitoring variant, which saves summaries D or G.
			if (cRM645HCModel.u8_Sequence == 0)
			{
				if (!cRM645HCModel.b_ComSetFlg)
				{
					Show_WindowNewSet(13);
					SaveDataPageD();
				}
				else
				{
					if (cRM645HCModel.b_ComSetFlg_NumberSet)
					{
						Show_WindowNewSet(16);
						SaveDataPageG();
					}
					else
					{
						Show_WindowMain();
					}
				}
			}
		}
		#endregion

		#region シークエンス【再設定Page4_0】
		private void SequencePage4_0()
		{
			// 初期ウェイト
			switch (cRM645HCModel.u8_Sequence)
			{
				// 通信正常表示
				case 0:
					Send_Watch();
					break;

				// 再設定Page4_1表示
				case 1:
					Show_WindowCheckSet(1);
					break;
				default:
					break;
			}
		}
		#endregion
		
		#region シークエンス【再設定Page4_1】
		private void SequencePage4_1()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ初期値
				case 0:
					Send_TimeCall();
					break;

				// 再設定Page4_2表示
				case 1:
					Show_WindowCheckSet(2);
					break;
				default:
					break;
			}
		}
		#endregion

		#region シークエンス【再設定Page4_2】
		private void SequencePage4_2()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ書込み（絶縁低下／計測値／しきい値／相回転無し）
				case 0:
					// Reuses the initial-setup Page3_2 write. The recheck flow then fetches values
					// before setting the rotation.
					Send_ValueSet_Page3_2_1();
					break;

				// 実効値取得
				case 1:
					Send_ValueCall();
					break;

				// 相回転設定
				case 2:
					Send_Rotation();
					break;

				// 再設定Page4_3表示
				case 3:
					Show_WindowCheckSet(3);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【再設定Page4_3】
		private void SequencePage4_3()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				// パラメータ書込み
				case 0:
					// Reuses the Page3_4 parameter write, then the same 30-step countdown as
					// SequencePage3_4 between the two counter writes.
					Send_ValueSet_Page3_4_1();
					break;

				// カウンタ設定
				case 1:
					cRM645HCModel.i_Wait = 30;      // 30秒ウェイト設定
					Send_ValueSet_Page4_2_1();
					break;

				// 30秒ウェイト
				case 2:
					// ウェイト終了
					if (--cRM645HCModel.i_Wait <= 0)
					{
						cRM645HCModel.u8_Sequence++;
					}
					break;

				case 3:
					Send_ValueSet_Page4_2_2();
					break;

				// 再設定Page4_4表示
				case 4:
					Show_WindowCheckSet(4);
					break;

				default:
					break;
			}
		}
		#endregion

		#region シークエンス【再設定Page4_4】
		private void SequencePage4_4()
		{
			switch (cRM645HCModel.u8_Sequence)
			{
				case 0:
					// Both init flags are cleared before their requests go out. SaveDataPageE
					// records "有" for a log only if its flag is true by the time step 2 runs.
					cRM645HCModel.b_MeasureLogInitFlg = false;
					Send_Init_Measure();
					break;

				case 1:
					cRM645HCModel.b_DgLogInitFlg = false;
					Send_Init_DG();
					break;

				// ウィンドウ表示
				case 2:
					// The recheck summary is written immediately after the final page is shown.
					Show_WindowCheckSet(14);
					SaveDataPageE();
					break;

				default:
					break;
			}
		}
		#endregion

		#region 設定結果保存
		#region 設定結果保存【初期設定（無線ユニット無）】
		/// <summary>
		/// The SaveFileDialog is never shown. It only carries the file name and folder through to
		/// SaveZip.
		/// </summary>
		private void SaveDataPageB()
		{
			SaveFileDialog dlg = new SaveFileDialog();

			DateTime time1 = DateTime.Now;
			// The timestamp prefix has the form yyMMdd_HH-mm-ss_. For example, a time of 09:05:07
			// gives the segment 09-05-07, so runs in different seconds get different names.
			dlg.FileName = time1.ToString("yyMMdd_HH-mm-ss_") + "初期設定情報(無線ユニット無).csv";   // ファイル名（設定時間）
			dlg.InitialDirectory = GetCurrentAppDir();                  // カレントディレクト（アプリケーション実行パス）

			// Opened in append mode with code page 932. A file that already has this name gets the
			// new record added at its end rather than replaced.
			System.IO.StreamWriter file1 = new System.IO.StreamWriter(dlg.InitialDirectory + "\\" + dlg.FileName, true, Encoding.GetEncoding(932));

			StringBuilder rec1 = new StringBuilder();

			// 設定情報
			AssemblyTitleAttribute fileVer = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
			// Every summary begins with the assembly title, the flow name and a blank line.
			rec1.Append(fileVer.Title + ",");
			rec1.Append("初期設定(無線ユニット無)" + "," + "設定情報一覧" + "\n\n");
			// D2 only pads to at least two digits. Month 3 becomes "03", while a four-digit year
			// is written in full.
			rec1.Append("設定時刻" + "," + (cRM645HCModel.u16_Time_Year_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Month_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Day_Set.ToString("D2") + " " + cRM645HCModel.u8_Time_Hour_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Minute_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Second_Set.ToString("D2")) + "\n");

			rec1.Append("絶縁低下警報継続回数" + "," + cRM645HCModel.str_AlarmCount + "\n");
			rec1.Append("微地絡検出警報回数" + "," + cRM645HCModel.str_DGCount + "\n");
			rec1.Append("型式" + "," + cRM645HCModel.str_Model + "\n");
			rec1.Append("製造番号" + "," + cRM645HCModel.str_Serial_Number + "\n");
			rec1.Append("相回転" + "," + Get_StrRota() + "\n");
			// The sensor label from Get_StrSensor carries padding spaces, which end up inside the
			// CSV cell.
			rec1.Append("センサ特性" + "," + Get_StrSensor() + "\n");

			// 文字列置換
			rec1 = rec1.Replace("␣", "＿");

			// 文字列をファイルに出力する
			file1.Write(rec1.ToString());

			// The file must be closed before SaveZip reads it into the archive.
			file1.Close();

			// 保存ファイル圧縮（Zip, パスワード付き）
			SaveZip(dlg);
		}
		#endregion
		#region 設定結果保存【初期設定（無線ユニット有・警報SMS通知）】
		/// <summary>
		/// Same layout as SaveDataPageB, plus the alarm-notification level and the three SMS
		/// numbers.
		/// </summary>
		private void SaveDataPageC()
		{
			SaveFileDialog dlg = new SaveFileDialog();

			DateTime time1 = DateTime.Now;
			// Pages C and D use the same file-name suffix. They are told apart only by the
			// timestamp prefix.
			dlg.FileName = time1.ToString("yyMMdd_HH-mm-ss_") + "初期設定情報(無線ユニット有).csv";   // ファイル名（設定時間）
			dlg.InitialDirectory = GetCurrentAppDir();                  // カレントディレクト（アプリケーション実行パス）

			System.IO.StreamWriter file1 = new System.IO.StreamWriter(dlg.InitialDirectory + "\\" + dlg.FileName, true, Encoding.GetEncoding(932));

			StringBuilder rec1 = new StringBuilder();

			// 設定情報
			AssemblyTitleAttribute fileVer = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
			rec1.Append(fileVer.Title + ",");
			rec1.Append("初期設定(無線ユニット有)" + "," + "設定情報一覧" + "\n\n");
			rec1.Append("設定時刻" + "," + (cRM645HCModel.u16_Time_Year_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Month_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Day_Set.ToString("D2") + " " + cRM645HCModel.u8_Time_Hour_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Minute_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Second_Set.ToString("D2")) + "\n");

			rec1.Append("絶縁低下警報継続回数" + "," + cRM645HCModel.str_AlarmCount + "\n");
			rec1.Append("微地絡検出警報回数" + "," + cRM645HCModel.str_DGCount + "\n");
			rec1.Append("型式" + "," + cRM645HCModel.str_Model + "\n");
			rec1.Append("製造番号" + "," + cRM645HCModel.str_Serial_Number + "\n");
			rec1.Append("相回転" + "," + Get_StrRota() + "\n");
			rec1.Append("センサ特性" + "," + Get_StrSensor() + "\n");

			rec1.Append("絶縁低下警報通知設定" + "," + Get_StrAlarm() + "\n");
			rec1.Append("電話番号①" + "," + cRM645HCModel.str_SMSNumber1 + "\n");
			rec1.Append("電話番号②" + "," + cRM645HCModel.str_SMSNumber2 + "\n");
			rec1.Append("電話番号③" + "," + cRM645HCModel.str_SMSNumber3 + "\n");

			// 文字列置換
			rec1 = rec1.Replace("␣", "＿");

			// 文字列をファイルに出力する
			file1.Write(rec1.ToString());

			file1.Close();

			// 保存ファイル圧縮（Zip, パスワード付き）
			SaveZip(dlg);
		}
		#endregion
		#region 設定結果保存【初期設定（無線ユニット有・監視地上）】
		/// <summary>
		/// Same header as SaveDataPageC, but writes the customer number, own IP address and two
		/// connection targets instead of SMS numbers.
		/// </summary>
		private void SaveDataPageD()
		{
			SaveFileDialog dlg = new SaveFileDialog();

			DateTime time1 = DateTime.Now;
			dlg.FileName = time1.ToString("yyMMdd_HH-mm-ss_") + "初期設定情報(無線ユニット有).csv";   // ファイル名（設定時間）
			dlg.InitialDirectory = GetCurrentAppDir();                  // カレントディレクト（アプリケーション実行パス）

			System.IO.StreamWriter file1 = new System.IO.StreamWriter(dlg.InitialDirectory + "\\" + dlg.FileName, true, Encoding.GetEncoding(932));

			StringBuilder rec1 = new StringBuilder();

			// 設定情報
			AssemblyTitleAttribute fileVer = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
			rec1.Append(fileVer.Title + ",");
			rec1.Append("初期設定(無線ユニット有)" + "," + "設定情報一覧" + "\n\n");
			rec1.Append("設定時刻" + "," + (cRM645HCModel.u16_Time_Year_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Month_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Day_Set.ToString("D2") + " " + cRM645HCModel.u8_Time_Hour_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Minute_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Second_Set.ToString("D2")) + "\n");

			rec1.Append("絶縁低下警報継続回数" + "," + cRM645HCModel.str_AlarmCount + "\n");
			rec1.Append("微地絡検出警報回数" + "," + cRM645HCModel.str_DGCount + "\n");
			rec1.Append("型式" + "," + cRM645HCModel.str_Model + "\n");
			rec1.Append("製造番号" + "," + cRM645HCModel.str_Serial_Number + "\n");
			rec1.Append("相回転" + "," + Get_StrRota() + "\n");
			rec1.Append("センサ特性" + "," + Get_StrSensor() + "\n");

			rec1.Append("絶縁低下警報通知設定" + "," + Get_StrAlarm() + "\n");
			rec1.Append("顧客番号" + "," + cRM645HCModel.str_CustomerNumber + "\n");
			rec1.Append("自局IPアドレス" + "," + cRM645HCModel.str_SlaveIpAddress + "\n");
			rec1.Append("接続先①APN" + "," + cRM645HCModel.str_Apn1 + "\n");
			rec1.Append("接続先①IPアドレス" + "," + cRM645HCModel.str_IPAddress1 + "\n");
			// Ports are written as plain decimal with no padding.
			rec1.Append("接続先①ポート番号" + "," + cRM645HCModel.u16_Port1.ToString("D") + "\n");
			rec1.Append("接続先②APN" + "," + cRM645HCModel.str_Apn2 + "\n");
			rec1.Append("接続先②IPアドレス" + "," + cRM645HCModel.str_IPAddress2 + "\n");
			rec1.Append("接続先②ポート番号" + "," + cRM645HCModel.u16_Port2.ToString("D") + "\n");

			// 文字列置換
			rec1 = rec1.Replace("␣", "＿");

			// 文字列をファイルに出力する
			file1.Write(rec1.ToString());

			file1.Close();

			// 保存ファイル圧縮（Zip, パスワード付き）
			SaveZip(dlg);
		}
		#endregion
		#region 設定結果保存【再設定】
		/// <summary>
		/// The recheck summary holds only the time, the rotation and whether each log was
		/// reinitialised.
		/// </summary>
		private void SaveDataPageE()
		{
			SaveFileDialog dlg = new SaveFileDialog();

			DateTime time1 = DateTime.Now;
			dlg.FileName = time1.ToString("yyMMdd_HH-mm-ss_") + "再設定情報.csv";   // ファイル名（設定時間）
			dlg.InitialDirectory = GetCurrentAppDir();                  // カレントディレクト（アプリケーション実行パス）

			System.IO.StreamWriter file1 = new System.IO.StreamWriter(dlg.InitialDirectory + "\\" + dlg.FileName, true, Encoding.GetEncoding(932));

			StringBuilder rec1 = new StringBuilder();

			// 設定情報
			AssemblyTitleAttribute fileVer = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
			rec1.Append(fileVer.Title + ",");
			rec1.Append("再設定" + "," + "設定情報一覧" + "\n\n");
			rec1.Append("設定時刻" + "," + (cRM645HCModel.u16_Time_Year_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Month_Set.ToString("D2") + "/" + cRM645HCModel.u8_Time_Day_Set.ToString("D2") + " " + cRM645HCModel.u8_Time_Hour_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Minute_Set.ToString("D2") + ":" + cRM645HCModel.u8_Time_Second_Set.ToString("D2")) + "\n");
			rec1.Append("相回転" + "," + Get_StrRota() + "\n");

			// b_MeasureLogInitFlg and b_DgLogInitFlg were cleared in SequencePage4_4 step 0 and
			// step 1 respectively.
			if (cRM645HCModel.b_MeasureLogInitFlg)
				rec1.Append("計測ログ初期化" + "," + "有" + "\n");
			else
				rec1.Append("計測ログ初期化" + "," + "無" + "\n");

			if (cRM645HCModel.b_DgLogInitFlg)
				rec1.Append("微地絡ログ初期化" + "," + "有" + "\n");
			else
				rec1.Append("微地絡ログ初期化" + "," + "無" + "\n");

			// 文字列置換
			rec1 = rec1.Replace("␣", "＿");

			// 文字列をファイルに出力する
			file1.Write(rec1.ToString());

			file1.Close();

			// 保存ファイル圧縮（Zip, パスワード付き）
			SaveZip(dlg);
		}
		#endregion
		#region 設定結果保存【無線ユニット設定（警報SMS通知）】
		/// <summary>
		/// Unit-only summary for the SMS variant. It has no time, model or serial lines, just the
		/// alarm level and the three numbers.
		/// </summary>
		private void SaveDataPageF()
		{
			SaveFileDialog dlg = new SaveFileDialog();

			DateTime time1 = DateTime.Now;
			dlg.FileName = time1.ToString("yyMMdd_HH-mm-ss_") + "無線ユニット設定情報.csv";   // ファイル名（設定時間）
			dlg.InitialDirectory = GetCurrentAppDir();                  // カレントディレクト（アプリケーション実行パス）

			System.IO.StreamWriter file1 = new System.IO.StreamWriter(dlg.InitialDirectory + "\\" + dlg.FileName, true, Encoding.GetEncoding(932));

			StringBuilder rec1 = new StringBuilder();

			// 設定情報
			AssemblyTitleAttribute fileVer = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
			rec1.Append(fileVer.Title + ",");
			rec1.Append("無線ユニット設定" + "," + "設定情報一覧" + "\n\n");
			rec1.Append("絶縁低下警報通知設定" + "," + Get_StrAlarm() + "\n");
			rec1.Append("電話番号①" + "," + cRM645HCModel.str_SMSNumber1 + "\n");
			rec1.Append("電話番号②" + "," + cRM645HCModel.str_SMSNumber2 + "\n");
			rec1.Append("電話番号③" + "," + cRM645HCModel.str_SMSNumber3 + "\n");

			// 文字列置換
			rec1 = rec1.Replace("␣", "＿");

			// 文字列をファイルに出力する
			file1.Write(rec1.ToString());

			file1.Close();

			// 保存ファイル圧縮（Zip, パスワード付き）
			SaveZip(dlg);
		}
		#endregion
		#region 設定結果保存【無線ユニット設定（監視地上）】
		/// <summary>
		/// Unit-only summary for the monitoring variant. It has the same connection fields as
		/// SaveDataPageD, without the device lines.
		/// </summary>
		private void SaveDataPageG()
		{
			SaveFileDialog dlg = new SaveFileDialog();

			DateTime time1 = DateTime.Now;
			dlg.FileName = time1.ToString("yyMMdd_HH-mm-ss_") + "無線ユニット設定情報.csv";   // ファイル名（設定時間）
			dlg.InitialDirectory = GetCurrentAppDir();                  // カレントディレクト（アプリケーション実行パス）

			System.IO.StreamWriter file1 = new System.IO.StreamWriter(dlg.InitialDirectory + "\\" + dlg.FileName, true, Encoding.GetEncoding(932));

			StringBuilder rec1 = new StringBuilder();

			// 設定情報
			AssemblyTitleAttribute fileVer = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
			rec1.Append(fileVer.Title + ",");
			rec1.Append("無線ユニット設定" + "," + "設定情報一覧" + "\n\n");
			rec1.Append("絶縁低下警報通知設定" + "," + Get_StrAlarm() + "\n");
			rec1.Append("顧客番号" + "," + cRM645HCModel.str_CustomerNumber + "\n");
			rec1.Append("自局IPアドレス" + "," + cRM645HCModel.str_SlaveIpAddress + "\n");
			rec1.Append("接続先①APN" + "," + cRM645HCModel.str_Apn1 + "\n");
			rec1.Append("接続先①IPアドレス" + "," + cRM645HCModel.str_IPAddress1 + "\n");
			rec1.Append("接続先①ポート番号" + "," + cRM645HCModel.u16_Port1.ToString("D") + "\n");
			rec1.Append("接続先②APN" + "," + cRM645HCModel.str_Apn2 + "\n");
			rec1.Append("接続先②IPアドレス" + "," + cRM645HCModel.str_IPAddress2 + "\n");
			rec1.Append("接続先②ポート番号" + "," + cRM645HCModel.u16_Port2.ToString("D") + "\n");

			// 文字列置換
			rec1 = rec1.Replace("␣", "＿");

			// 文字列をファイルに出力する
			file1.Write(rec1.ToString());

			file1.Close();

			// 保存ファイル圧縮（Zip, パスワード付き）
			SaveZip(dlg);
		}
		#endregion

		#region 保存ファイル圧縮（Zip, パスワード付き）
		/// <summary>
		/// Packs the CSV just written into a zip of the same base name in the same folder. The CSV
		/// itself is left in place.
		/// </summary>
		private void SaveZip(SaveFileDialog dlg)
		{
			// データ保存
			string strZipFile;

			// Cuts the last four characters, assumed to be ".csv". For example, "X.csv" gives "X"
			// and the archive "X.zip". A name shorter than four characters would make Substring
			// throw.
			strZipFile = dlg.FileName.Substring(0, dlg.FileName.Length - 4);

			// パスワード付きで圧縮
			using (ZipFile zip1 = new ZipFile(Encoding.GetEncoding("shift_jis")))
			{
				zip1.CompressionLevel = CompressionLevel.BestCompression;
				// In DotNetZip, the password applies to entries added after it is set, so it must
				// come before AddFile.
				zip1.Password = "<ZIP_PASSWORD>";

				zip1.AddFile(dlg.InitialDirectory + "\\" + dlg.FileName, "");       // pass1:ファイルのパス pass2:Zip内のフォルダ名"" zip直下
				zip1.Save(dlg.InitialDirectory + "\\" + strZipFile + ".zip");      // ファイル保存先のパス(ファイル名のみ拡張子：zipにして保存)   
			}
		}
		#endregion

		#region 表示用文字列取得
		/// <summary>
		/// Only Rotation.Normal gives 正相. Every other value, including unknown ones, is reported as
		/// 逆相.
		/// </summary>
		private string Get_StrRota()
		{
			string str1;

			if (cRM645HCModel.u8_Rotation == (byte)Rotation.Normal)
			{
				str1 = "正相";
			}
			else
			{
				str1 = "逆相";
			}

			return str1;
		}

		private string Get_StrSensor()
		{
			string str1;

			// Only SensorState.Use yields 有. Any other byte yields 無.
			if (cRM645HCModel.u8_Sensor == (byte)SensorState.Use)
				str1 = "　 有 　";
			else
				str1 = "　 無 　";

			return str1;
		}

		private string Get_StrAlarm()
		{
			string str1;

			// Only AlarmSet.Keikai yields 警戒. Every other value is reported as 特別警戒.
			if (cRM645HCModel.u8_AlarmSet == (byte)AlarmSet.Keikai)
				str1 = "　警戒　";
			else
				str1 = "特別警戒";

			return str1;
		}
		#endregion

		#endregion

		#region シークエンス【点検結果設定】
		/// <summary>
		/// Recheck flow dispatch. Pages 0 to 4 map to SequencePage4_0 through SequencePage4_4, and
		/// other values do nothing.
		/// </summary>
		private void SequenceCheckSet()
		{
			switch (cRM645HCModel.u8_Page)
			{
				// Page4_0 初期接続
				case 0:
					SequencePage4_0();
					break;
				// Page4_1 時刻
				case 1:
					SequencePage4_1();
					break;
				// Page4_2 基本設定
				case 2:
					SequencePage4_2();
					break;
				// Page4_3 微地絡
				case 3:
					SequencePage4_3();
					break;
				// Page4_4 リセット
				case 4:
					SequencePage4_4();
					break;
				default:
					break;
			}
		}
		#endregion

		#region ユーザコントロール：受信完了したデータを出力
		private void ucl_SerialComm_event_ReceiveData_Complete(object sender, ReceiveData_CompleteEventArgs e)
		{
			// Cleared immediately on the raising thread, before the UI-thread work below is
			// queued.
			cRM645HCModel.b_SendLogFlg = false;

			// ユーザーコントロールからのイベントなので、Dispatcherを経由して画面操作を実施
			this.Dispatcher.BeginInvoke((Action)(() =>
			{
				agentReceiveData(ucl_SerialComm.property_ReceiveData, ucl_SerialComm.property_readLength);
			}));
		}
		#endregion


	}
}
