/*
 * Main window that ties the viewer together. The constructor loads maps, line design, lines,
 * counters and alert settings, then stacks six views in PanelMain; the menu labels pick the
 * visible view with BringToFront. On Load, FormInit connects to the AI BOX API, checks the model
 * and starts three System.Timers timers: a connection watch, a count poll and an hourly clock
 * sync. The count poll groups open lines by counter and kind and fetches each group under a
 * three-slot semaphore. It merges the reply into the stored counter and fills three buffers under
 * UpdateLock; UpdateUI then empties them on the UI thread. FormReset stops the timers, and both
 * closing and a change of connection settings call it.
 */
using AIBoxLineCountViewer.Properties;

using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using static AIBoxLineCountViewer.CounterData;

namespace AIBoxLineCountViewer
{
  public partial class FormMain : Form
  {
    /// <summary>
    /// Taken from LabelLogout in the constructor, so a deselected menu label goes back to the
    /// colour the designer gave every menu label.
    /// </summary>
    private readonly Color MenuForeColor;
    /// <summary>
    /// Colour of the menu label for the view that is in front.
    /// </summary>
    private readonly Color MenuForeColorSelected = Color.Orange;
    /// <summary>
    /// All six views are docked Fill inside PanelMain, so the one shown is whichever was last
    /// brought to front.
    /// </summary>
    private readonly UCLineListView LineView;
    private readonly UCMapView MapView;
    private readonly UCCountView CountView;
    private readonly UCCamView CamView;
    private readonly UCSetMapView SetMapView;
    private readonly UCSetLineView SetLineView;
    /// <summary>
    /// Elapsed for System.Timers timers runs on a thread-pool thread, not the UI thread.
    /// </summary>
    private System.Timers.Timer TmWatchConnection;
    /// <summary>
    /// Set while a connection check awaits the API, so an Elapsed tick that arrives meanwhile
    /// returns at once.
    /// </summary>
    private bool TmConnectionChecking;
    /// <summary>
    /// True after a disconnect is detected; while set, the count poll and the clock sync skip their
    /// work.
    /// </summary>
    private bool Disconnected;
    /// <summary>
    /// Counts consecutive failed checks. The first failure takes it from 0 to 1 without effect; the
    /// second sees 1 &gt;= 1 and declares the disconnect. Because &amp;&amp; short-circuits, it
    /// stops counting once Disconnected is true.
    /// </summary>
    private int ConnectionCheckRetry;

    private System.Timers.Timer TmGetLineCount;
    /// <summary>
    /// 0 or 1; an int so that Interlocked.Exchange can set it and read it in one atomic step.
    /// </summary>
    private int TmGetLineCountRunning = 0;

    /// <summary>
    /// Created only by FormInit, so it stays null if no AI BOX IP is set.
    /// </summary>
    private APIFunc Api;
    /// <summary>
    /// At most three ProcessLinesAsync calls talk to the API at the same time; the others wait in
    /// WaitAsync.
    /// </summary>
    private readonly SemaphoreSlim ApiSemaphore = new SemaphoreSlim(3);
    /// <summary>
    /// Filled with clones of counters that were written; UpdateUI uses only its Count, as a flag
    /// that the display views need refreshing.
    /// </summary>
    private readonly List<Counter> UpdatedCounters = new List<Counter>();
    /// <summary>
    /// One entry per reported zone per poll, later passed to CamView.AddEventList.
    /// </summary>
    private readonly List<CounterData.CountInfo> EventListBuffer = new List<CounterData.CountInfo>();
    /// <summary>
    /// Pairs of a line and its zone's CountTotal, later passed to AlartManager.ShowAlart.
    /// </summary>
    private readonly List<Tuple<Line, int>> AlertBuffer = new List<Tuple<Line, int>>();
    /// <summary>
    /// Guards the three buffers and the read-compare-write of CounterData.Counters, which run on
    /// pool threads.
    /// </summary>
    private readonly object UpdateLock = new object();

    /// <summary>
    /// Last window state that was not Minimized, so that minimizing a maximized window keeps the
    /// saved maximized flag.
    /// </summary>
    private FormWindowState WindowStateBack;
    /// <summary>
    /// The modal disconnect alert; set back to null when it closes, so the next disconnect can show
    /// a new one.
    /// </summary>
    private FormConnectionAlart AlartForm;
    private System.Timers.Timer TmUpdateTmBase;

    /// <summary>
    /// システム時間更新用タイマー
    /// </summary>
    private System.Windows.Forms.Timer TmClock;
    /// <summary>
    /// コンストラクター
    /// </summary>
    public FormMain()
    {
      // Must run first, because the lines below read and set designer controls.
      InitializeComponent();

      MenuForeColor = LabelLogout.ForeColor;

      //時刻表示初期化
      LabelTime.Text = "";

      //アプリケーションバージョン取得
      Assembly asm = Assembly.GetExecutingAssembly();
      AssemblyName name = asm.GetName();
      string version = name.Version.Major.ToString() + "." + name.Version.Minor.ToString() + "." + name.Version.Build.ToString() + "." + name.Version.Revision.ToString();

      //アプリケーション名表示
      Text = string.Format("{0}  Ver.{1}", AplSet.AplName, version);

      //ログインユーザー
      LabelUser.Text = UserFunc.LoginUserID;

      //イベントロガーセットアップ
      CountLogger.Init();

      //マップデータ読込
      if (!LoadMaps())
      {
        // A load failure is only reported. Construction goes on, and the loads that follow still
        // run.
        MessageBox.Show("マップデータの読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      //ラインデザイン読込
      if (!LineDesign.Load())
      {
        MessageBox.Show("マップ表示画面デザイン設定の読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      //カウンター構成データ読込
      if (!LoadLines())
      {
        MessageBox.Show("ラインデータの読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      //カウンター稼働データ読込
      if (!LoadCounters())
      {
        MessageBox.Show("カウンターデータの読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      //アラート設定読込
      if (!AlartManager.Load())
      {
        MessageBox.Show("アラート設定の読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      //各ユーザーコントロール生成
      LineView = new UCLineListView() { Dock = DockStyle.Fill };
      // Adding order only sets the first z-order; Load calls LabelLineView_Click, which brings the
      // line list to the front anyway.
      PanelMain.Controls.Add(LineView);

      MapView = new UCMapView() { Dock = DockStyle.Fill };
      PanelMain.Controls.Add(MapView);

      CountView = new UCCountView() { Dock = DockStyle.Fill };
      PanelMain.Controls.Add(CountView);

      CamView = new UCCamView() { Dock = DockStyle.Fill };
      PanelMain.Controls.Add(CamView);

      // After map edits, UpdateMap re-initialises the line editor and then the display views.
      SetMapView = new UCSetMapView() { Dock = DockStyle.Fill, UpdateData = () => UpdateMap() };
      PanelMain.Controls.Add(SetMapView);

      // After line edits, only the display views are re-initialised.
      SetLineView = new UCSetLineView() { Dock = DockStyle.Fill, UpdateData = () => UpdateLine() };
      PanelMain.Controls.Add(SetLineView);
    }
    /// <summary>
    /// 読み込み完了(画面表示後）発生
    /// </summary>
    private async void FormMain_Load(object sender, EventArgs e)
    {
      // Load is async void, so errors from the awaited FormInit are caught here and shown in a box
      // instead of escaping to the message loop.
      try
      {
        //前回最大化されていた場合は、最大化で起動
        if (AplSet.Xd.FormMaximized)
        {
          WindowState = FormWindowState.Maximized;
        }

        //システム時間
        TmClock = new System.Windows.Forms.Timer { Interval = 1000 };
        // A Windows Forms timer ticks on the UI thread, so TmClock_Tick can set LabelTime
        // directly.
        TmClock.Tick += TmClock_Tick;
        TmClock.Start();

        //画面初期化
        await FormInit();

        //初回表示は一覧表示
        LabelLineView_Click(null, null);
      }
      catch(Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// 画面表示初期化
    /// </summary>
    /// <returns></returns>
    private async Task FormInit()
    {
      //AIBox設定されているか
      if(string.IsNullOrEmpty(AplSet.Xd.AIBox.IP))
      {
        // Without an IP, Api stays null and no timer is started; the user is only told to
        // configure the connection.
        MessageBox.Show("アプリケーション設定メニューからAI BOXとの接続設定を行ってください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        //APIクライエント初期化
        Api = new APIFunc();
        // A false result means the stored connection settings could not be used to build the
        // client.
        if (Api.InitClient())
        {
          //基本情報取得
          (HttpStatusCode code, APIFunc.SystemInfo info) =  await Api.GetSystemInfo();
          // Any status other than OK counts as a failed connection: the saved MAC is cleared and
          // an error is shown.
          if(code == HttpStatusCode.OK)
          {
            //型式
            if(CommonFunc.AIBoxValidate(info.model, out bool mode4ch))
            {
              // The 4-channel flag that AIBoxValidate works out from the model is stored for the
              // rest of the program.
              SystemLog.WriteInformation("AI BOX接続成功");
              AplSet.Mode4ch = mode4ch;

              // The MAC is saved on success and cleared on each failure path, so the stored value
              // reflects the last connection attempt.
              AplSet.Xd.AIBox.Mac = info.mac;
              AplSet.SaveSetting();

              //Apiを引き渡す
              await CamView.Init(Api);

              //全画面用の接続フラグON
              LineView.Conected = MapView.Conected = CountView.Conected = CamView.Conected = true;
              // Clears any earlier disconnect state before the watch timer starts.
              Disconnected = false;

              //5秒間隔でAIBOXの接続状態チェック
              TmWatchConnection = new System.Timers.Timer() { Interval = 5000 };
              // Health check every 5000 ms (5 s) through TmWatchConnection_Elapsed.
              TmWatchConnection.Elapsed += TmWatchConnection_Elapsed;
              TmWatchConnection.Start();

              //AIBOXの稼働状態チェック
              TmGetLineCount = new System.Timers.Timer() { Interval = 5000 };
              // Count poll every 5 s; TmGetLineCountRunning stops a slow poll from overlapping the
              // next one.
              TmGetLineCount.Elapsed += TmGetLineCount_Elapsed;
              TmGetLineCount.Start();
            }
            else
            {
              //タイプが異常
              AplSet.Xd.AIBox.Mac = "";
              AplSet.SaveSetting();
              // On a model mismatch no timers start, but the clock sync below still runs because
              // it sits outside this if/else.
              MessageBox.Show("対象のデバイスではありません。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //AIBoxのPC時刻取得
            (HttpStatusCode codeGetTime, DateTime tm) = await Api.GetDateTime();
            // The device clock becomes the base for the time shown; MinValue is treated as no
            // time.
            if (codeGetTime == HttpStatusCode.OK && tm != DateTime.MinValue)
            {
              CommonFunc.SetTmBase(tm);

              //1時間間隔でAIBOXの時刻チェック
              TmUpdateTmBase = new System.Timers.Timer() { Interval = 1000 * 3600 };
              // 1000 * 3600 ms = one hour between clock syncs.
              TmUpdateTmBase.Elapsed += TmUpdateTmBase_Elapsed;
              TmUpdateTmBase.Start();
            }
            else
            {
              // Without a time base the form still runs; only the clock sync timer is left
              // unstarted.
              MessageBox.Show("SECURE AI BOXの時刻が取得できませんでした。" + string.Format("\r\nGetDateTime failed.\r\ncode={0}", codeGetTime), AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
          else
          {
            // Reached when GetSystemInfo returns anything other than OK.
            SystemLog.WriteInformation("AI BOX接続失敗");

            AplSet.Xd.AIBox.Mac = "";
            AplSet.SaveSetting();
            MessageBox.Show("SECURE AI BOXとの接続に失敗しました。" + string.Format("\r\nGetCapability failed.\r\ncode={0}", code), AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        else
        {
          MessageBox.Show("接続設定が異常です。設定を見直してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
    /// <summary>
    /// 画面リセット
    /// </summary>
    private void FormReset()
    {
      // Undoes FormInit: the views go to disconnected, each timer that was created is stopped,
      // unhooked and disposed, and the camera view is reset. Unhooking first keeps a late Elapsed
      // from reaching the handlers.
      LineView.Conected = MapView.Conected = CountView.Conected = CamView.Conected = false;
      if (TmWatchConnection != null)
      {
        TmWatchConnection.Stop();
        TmWatchConnection.Elapsed -= TmWatchConnection_Elapsed;
        TmWatchConnection.Dispose();
      }

      if (TmGetLineCount != null)
      {
        TmGetLineCount.Stop();
        TmGetLineCount.Elapsed -= TmGetLineCount_Elapsed;
        TmGetLineCount.Dispose();
      }

      if (TmUpdateTmBase != null)
      {
        TmUpdateTmBase.Stop();
        TmUpdateTmBase.Elapsed -= TmUpdateTmBase_Elapsed;
        TmUpdateTmBase.Dispose();
      }

      CamView.Reset();
    }
    /// <summary>
    /// マップ管理画面データ更新
    /// </summary>
    private void UpdateMap()
    {
      // Order: the line editor is rebuilt first, then UpdateLine refreshes the display views.
      try
      {
        SetLineView?.UCInit();
        UpdateLine();
      }
      catch(Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// ライン管理画面データ更新
    /// </summary>
    private void UpdateLine()
    {
      try
      {
        // The ?. checks let this run even while a view field is still null.
        LineView?.InitControls();
        MapView?.InitMapData();
        CountView?.InitControls();
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// 最大化記録
    /// </summary>
    private void FormMain_Resize(object sender, EventArgs e)
    {
      try
      {
        // Example: maximize sets WindowStateBack to Maximized and the flag to true; minimize
        // leaves both; restoring to Normal sets the flag to false. FormClosed saves the flag.
        if (WindowState != FormWindowState.Minimized)
        {
          WindowStateBack = WindowState;
        }

        AplSet.Xd.FormMaximized = WindowStateBack == FormWindowState.Maximized;
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// 画面クローズ質問
    /// </summary>
    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      //ログアウト時は質問しない
      if (DialogResult != DialogResult.Retry)
      {
        // Logout sets Retry before Close, so no prompt is shown. Only a close started by the user
        // prompts; other reasons close without asking.
        if (e.CloseReason == CloseReason.UserClosing)
        {
          if (MessageBox.Show("アプリケーションを終了します。\r\nよろしいですか？", AplSet.AplName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            //時刻更新タイマーストップ
            TmClock.Stop();

            // OK and Retry are the two results this form sets when closing, so DialogResult tells
            // an exit from a logout.
            DialogResult = DialogResult.OK;
          }
          else
          {
            // Cancelling keeps the form open; no further closing steps run.
            e.Cancel = true;
          }
        }
      }
    }
    /// <summary>
    /// 終了少し前
    /// </summary>
    private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Settings are saved first so the window flag is kept even if a later step throws; TmClock
      // uses ?. because Load may never have created it.
      try
      {
        //設定を保存
        AplSet.SaveSetting();

        //時刻更新タイマー破棄（ログアウト・Windows からの終了を含む）
        TmClock?.Dispose();

        FormReset();

        //イベントロガー停止・ファイル閉じる
        CountLogger.Close();
      }
      catch(Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// メニュー上にマウスホバー
    /// </summary>
    private void LabelMenu_MouseEnter(object sender, EventArgs e)
    {
      try
      {
        if (sender is Label item)
        {
          // Hover highlight; MouseLeave puts Transparent back.
          item.BackColor = Color.Gray;
        }
      }
      catch(Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// メニューからマウスアウト
    /// </summary>
    private void LabelMenu_MouseLeave(object sender, EventArgs e)
    {
      try
      {
        if (sender is Label item)
        {
          item.BackColor = Color.Transparent;
        }
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// ライン一覧モード
    /// </summary>
    private void LabelLineView_Click(object sender, EventArgs e)
    {
      try
      {
        // Each view handler sets the selected colour on its own label and the normal colour on the
        // other seven view labels, then brings its view forward and asks it to redraw.
        LabelLineView.ForeColor = MenuForeColorSelected;
        LabelMapView.ForeColor = MenuForeColor;
        LabelCountView.ForeColor = MenuForeColor;
        LabelSetMap.ForeColor = MenuForeColor;
        LabelSetLine.ForeColor = MenuForeColor;
        LabelSetAlart.ForeColor = MenuForeColor;
        LabelSetApl.ForeColor = MenuForeColor;
        LabelCameraView.ForeColor = MenuForeColor;
        LineView.BringToFront();
        LineView.UpdateView();
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// マップ表示モード
    /// </summary>
    private void LabelMapView_Click(object sender, EventArgs e)
    {
      try
      {
        LabelLineView.ForeColor = MenuForeColor;
        LabelMapView.ForeColor = MenuForeColorSelected;
        LabelCountView.ForeColor = MenuForeColor;
        LabelSetMap.ForeColor = MenuForeColor;
        LabelSetLine.ForeColor = MenuForeColor;
        LabelSetAlart.ForeColor = MenuForeColor;
        LabelSetApl.ForeColor = MenuForeColor;
        LabelCameraView.ForeColor = MenuForeColor;
        MapView.BringToFront();
        MapView.UpdateView();
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// カウンター状態表示モード
    /// </summary>
    private void LabelCountView_Click(object sender, EventArgs e)
    {
      try
      {
        LabelLineView.ForeColor = MenuForeColor;
        LabelMapView.ForeColor = MenuForeColor;
        LabelCountView.ForeColor = MenuForeColorSelected;
        LabelSetMap.ForeColor = MenuForeColor;
        LabelSetLine.ForeColor = MenuForeColor;
        LabelSetAlart.ForeColor = MenuForeColor;
        LabelSetApl.ForeColor = MenuForeColor;
        LabelCameraView.ForeColor = MenuForeColor;
        CountView.BringToFront();
        CountView.UpdateView();
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// カメラ監視表示モード
    /// </summary>
    private void LabelCameraView_Click(object sender, EventArgs e)
    {
      try
      {
        LabelLineView.ForeColor = MenuForeColor;
        LabelMapView.ForeColor = MenuForeColor;
        LabelCountView.ForeColor = MenuForeColor;
        LabelSetMap.ForeColor = MenuForeColor;
        LabelSetLine.ForeColor = MenuForeColor;
        LabelSetAlart.ForeColor = MenuForeColor;
        LabelSetApl.ForeColor = MenuForeColor;
        LabelCameraView.ForeColor = MenuForeColorSelected;
        CamView.BringToFront();
        CamView.UpdateView();
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// マップ管理モード
    /// </summary>
    private void LabelSetMap_Click(object sender, EventArgs e)
    {
      try
      {
        LabelLineView.ForeColor = MenuForeColor;
        LabelMapView.ForeColor = MenuForeColor;
        LabelCountView.ForeColor = MenuForeColor;
        LabelSetMap.ForeColor = MenuForeColorSelected;
        LabelSetLine.ForeColor = MenuForeColor;
        LabelSetAlart.ForeColor = MenuForeColor;
        LabelSetApl.ForeColor = MenuForeColor;
        LabelCameraView.ForeColor = MenuForeColor;
        // The editor views are only brought forward; unlike the display views, this handler calls
        // no UpdateView on them.
        SetMapView.BringToFront();
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// ライン管理モード
    /// </summary>
    private void LabelSetLine_Click(object sender, EventArgs e)
    {
      try
      {
        LabelLineView.ForeColor = MenuForeColor;
        LabelMapView.ForeColor = MenuForeColor;
        LabelCountView.ForeColor = MenuForeColor;
        LabelSetMap.ForeColor = MenuForeColor;
        LabelSetLine.ForeColor = MenuForeColorSelected;
        LabelSetAlart.ForeColor = MenuForeColor;
        LabelSetApl.ForeColor = MenuForeColor;
        LabelCameraView.ForeColor = MenuForeColor;
        SetLineView.BringToFront();
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// アラーム管理モード
    /// </summary>
    private void LabelSetAlart_Click(object sender, EventArgs e)
    {
      using (FormSetAlartList form = new FormSetAlartList())
      {
        // Only an OK result is logged; nothing else on this form changes.
        if (form.ShowDialog() == DialogResult.OK)
        {
          SystemLog.WriteInformation("アラート設定変更");
        }
      }
    }
    /// <summary>
    /// アプリケーション設定
    /// </summary>
    private async void LabelSetApl_Click(object sender, EventArgs e)
    {
      try
      {
        using (FormSetApl form = new FormSetApl())
        {
          if (form.ShowDialog() == DialogResult.OK)
          {
            SystemLog.WriteInformation("アプリケーション設定変更");
            // A changed connection rebuilds everything: FormReset stops the old timers, then
            // FormInit makes a new client and new timers.
            if (form.ConnectSetChanged)
            {
              FormReset();
              await FormInit();
            }
          }
        }
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// ユーザー管理モード
    /// </summary>
    private void LabelSetUser_Click(object sender, EventArgs e)
    {
      try
      {
        using (FormSetUser form = new FormSetUser())
        {
          // As with alerts, an OK result is only logged.
          if(form.ShowDialog() == DialogResult.OK)
          {
            SystemLog.WriteInformation("ユーザー設定変更");
          }
        }
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// ログアウト
    /// </summary>
    private void LabelLogout_Click(object sender, EventArgs e)
    {
      try
      {
        if (MessageBox.Show("ログアウトします。\r\nよろしいですか？", AplSet.AplName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          SystemLog.WriteInformation(string.Format("ユーザーログアウト[{0}]", UserFunc.LoginUserID));
          // Retry marks this as a logout so FormClosing skips its exit prompt.
          DialogResult = DialogResult.Retry;
          Close();
        }
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// ユーザーガイド
    /// </summary>
    private void LabelUserGuide_Click(object sender, EventArgs e)
    {
      try
      {
        // Opened through the shell's file association with a relative path, so the file is looked
        // for in the current working directory; an error is shown if none is found.
        Process.Start(new ProcessStartInfo("UserGuide.pdf") { UseShellExecute = true });
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// AIBOX設定
    /// </summary>
    private void LabelSetAibox_Click(object sender, EventArgs e)
    {
      try
      {
        string url = AplSet.Xd.AIBox.Https ? "https://" : "http://";
        url += string.Format("{0}:{1}", AplSet.Xd.AIBox.IP, AplSet.Xd.AIBox.Port);
        Process.Start(new ProcessStartInfo
        {
          FileName = url,
          UseShellExecute = true
        });
      }
      catch (Exception ex)
      {
        CommonFunc.ShowErrMsgBox(ex);
      }
    }
    /// <summary>
    /// AIBox接続監視
    /// </summary>
    private async void TmWatchConnection_Elapsed(object sender, EventArgs e)
    {
      try
      {
        // Skips a tick while an earlier check is still waiting for its reply.
        if (TmConnectionChecking)//処理中なら何もしない
        {
          return;
        }
        TmConnectionChecking = true;

        (HttpStatusCode code, APIFunc.SystemInfo info) = await Api.GetSystemInfo();
        // Only status 0 counts as a failed check; any other status, even an error code, counts as
        // reachable and resets the retry count.
        if (code == 0)
        {
          //アラートフォームを表示
          if (!Disconnected && ConnectionCheckRetry++ >= 1)
          {
            Disconnected = true;
            //全画面用の切断フラグON
            LineView.Conected = MapView.Conected = CountView.Conected = CamView.Conected = false;
            SystemLog.WriteInformation("AI BOX切断検知");
            if (AlartForm == null || AlartForm.IsDisposed)
            {
              // Elapsed runs on a pool thread, so the alert is created and shown on the UI thread;
              // ShowDialog makes it modal over this form.
              BeginInvoke(new Action(() =>
              {
                AlartForm = new FormConnectionAlart();
                // Clearing the field when the alert closes lets the next disconnect open a fresh
                // one.
                AlartForm.OnFormClosedAction = () => AlartForm = null;
                AlartForm.ShowDialog(this);
              }));
            }
          }
        }
        else
        {
          ConnectionCheckRetry = 0;
          if (Disconnected)
          {
            Disconnected = false;
            LineView.Conected = MapView.Conected = CountView.Conected = CamView.Conected = true;
            SystemLog.WriteInformation("AI BOX接続復旧");
            //アラートフォームを閉じる
            if (AlartForm != null && !AlartForm.IsDisposed)
            {
              // Invoke closes the alert on its own UI thread; the field is then cleared because
              // the dialog is gone.
              AlartForm.Invoke(new Action(() =>
              {
                AlartForm.Close();
              }));
              AlartForm = null;
            }
          }
        }
      }
      catch (Exception ex)
      {
        CommonFunc.ErrLogWrite(ex);
      }
      // Placed after try/catch so that a thrown check cannot leave the guard set and block all
      // later checks.
      TmConnectionChecking = false;
    }
    private async void TmGetLineCount_Elapsed(object sender, EventArgs e)
    {
      // The Exchange is the last test on purpose: these early returns skip the finally, so the
      // flag must only be set once the other checks have passed. Exchange returns the old value,
      // so 1 means another poll is still running.
      if (IsDisposed || !IsHandleCreated || Disconnected || System.Threading.Interlocked.Exchange(ref TmGetLineCountRunning, 1) == 1) 
        return;

      try
      {
        // One task per counter-and-kind group of open lines with both UUIDs. Example: three open
        // People lines on the same counter UUID make one group, so one API call for the three.
        var tasks = CounterData.GetSortedLines()
          .Where(a => a != null && !string.IsNullOrEmpty(a.UuidCount) &&
                      !string.IsNullOrEmpty(a.UuidArea) && a.IsOpen())
          .GroupBy(a => new { a.UuidCount, a.Kind })  // countUuid + typeで集約
          .Select(g => g.ToList())
          .ToList()
          .Select(lines => ProcessLinesAsync(lines))
          .ToList();

        // The tasks share the three-slot semaphore, so at most three requests are open at once.
        await Task.WhenAll(tasks);

        // UpdateUI is posted to the UI thread without waiting; the finally then lets the next poll
        // start.
        BeginInvoke(new Action(UpdateUI));
      }
      catch (Exception ex)
      {
        CommonFunc.ErrLogWrite(ex);
      }
      finally
      {
        System.Threading.Interlocked.Exchange(ref TmGetLineCountRunning, 0);
      }
    }
    /// <summary>
    /// Copies and clears the buffers under the lock, then does the UI work outside it, so a running
    /// ProcessLinesAsync is blocked only for the copy.
    /// </summary>
    private void UpdateUI()
    {
      bool updated;
      List<CounterData.CountInfo> events;
      List<Tuple<Line, int>> alerts;

      lock (UpdateLock)
      {
        updated = UpdatedCounters.Count > 0;
        events = new List<CounterData.CountInfo>(EventListBuffer);
        alerts = new List<Tuple<Line, int>>(AlertBuffer);
        UpdatedCounters.Clear();
        EventListBuffer.Clear();
        AlertBuffer.Clear();
      }

      if (updated)
      {
        // One refresh per batch, however many counters changed.
        UpdateCount();
      }

      foreach (var ev in events)
      {
        CamView.AddEventList(ev);
      }

      foreach (var alert in alerts)
      {
        // Alerts are shown in the order the groups added them.
        AlartManager.ShowAlart(this, alert.Item1, alert.Item2);
      }
    }
    /// <summary>
    /// Every line in the group shares UuidCount and Kind, so lines[0] decides which API call is
    /// made.
    /// </summary>
    private async Task ProcessLinesAsync(List<Line> lines)
    {
      if (lines == null || lines.Count == 0)
        return;

      var line = lines[0];
      if (string.IsNullOrEmpty(line.UuidCount))
        return;

      // Every return below is inside the try, so the finally releases the slot on each path; the
      // two returns above come before WaitAsync and hold no slot.
      await ApiSemaphore.WaitAsync();
      try
      {
        Counter counter = null;
        var dt = DateTime.MinValue;
        string name = "";

        // One API call per kind. A non-OK status or a null body returns without touching the
        // buffers, so the stored data from the last good poll is kept.
        switch (line.Kind)
        {
          case LineKind.People:
            var peopleRet = await Api.GetPeopleCount(line.UuidCount);
            if (peopleRet.code != HttpStatusCode.OK || peopleRet.status == null)
              return;

            var people = peopleRet.status;
            // If parsing fails, TryParse sets dt to DateTime.MinValue, and that time goes on with
            // the zones and events.
            DateTime.TryParse(people.datetime, out dt);
            name = people.name;

            counter = new Counter
            {
              Kind = LineKind.People,
              Name = name,
              UuidCount = people.uuid,
              Time = dt
            };

            if (people.zones != null)
            {
              // Names of the count categories for this kind; a People zone has one entry and uses
              // names[0].
              var names = CommonFunc.GetCountNames(line.Kind);
              foreach (var z in people.zones)
              {
                counter.Zones.Add(new ZoneInfo
                {
                  UuidArea = z.Key,
                  Name = z.Value.name,
                  Counts = new List<CountInfo>
                  {
                    new CountInfo
                    {
                      // A missing a or b count is stored as 0.
                      Name = names[0],
                      CountA = z.Value.a ?? 0,
                      CountB = z.Value.b ?? 0
                    }
                  }
                });
              }
            }
            break;

          case LineKind.Car:
            var carRet = await Api.GetVehicleCount(line.UuidCount);
            if (carRet.code != HttpStatusCode.OK || carRet.status == null)
              return;

            var car = carRet.status;
            DateTime.TryParse(car.datetime, out dt);
            name = car.name;

            counter = new Counter
            {
              Kind = LineKind.Car,
              Name = name,
              UuidCount = car.uuid,
              Time = dt
            };

            if (car.zones != null)
            {
              // Same single-entry shape as People, with the names for the Car kind.
              var names = CommonFunc.GetCountNames(line.Kind);
              foreach (var z in car.zones)
              {
                counter.Zones.Add(new ZoneInfo
                {
                  UuidArea = z.Key,
                  Name = z.Value.name,
                  Counts = new List<CountInfo>
                  {
                    new CountInfo
                    {
                      Name = names[0],
                      CountA = z.Value.a ?? 0,
                      CountB = z.Value.b ?? 0
                    }
                  }
                });
              }
            }
            break;

          case LineKind.Gender:
            var genderRet = await Api.GetGenderCount(line.UuidCount);
            if (genderRet.code != HttpStatusCode.OK || genderRet.status == null)
              return;

            var gender = genderRet.status;
            DateTime.TryParse(gender.datetime, out dt);
            name = gender.name;

            counter = new Counter
            {
              Kind = LineKind.Gender,
              Name = name,
              UuidCount = gender.uuid,
              Time = dt
            };

            if (gender.zones != null)
            {
              var names = CommonFunc.GetCountNames(line.Kind);
              foreach (var z in gender.zones)
              {
                var zo = new ZoneInfo
                {
                  UuidArea = z.Key,
                  Name = z.Value.name
                };

                // Two entries, man then woman, using names[0] and names[1]. A zone with null
                // counts gets no entries here.
                if (z.Value.counts != null)
                {
                  var c = z.Value.counts;
                  zo.Counts.Add(new CountInfo
                  {
                    Name = names[0],
                    CountA = c.man?.a ?? 0,
                    CountB = c.man?.b ?? 0
                  });
                  zo.Counts.Add(new CountInfo
                  {
                    Name = names[1],
                    CountA = c.woman?.a ?? 0,
                    CountB = c.woman?.b ?? 0
                  });
                }

                counter.Zones.Add(zo);
              }
            }
            break;

          case LineKind.CarType:
            var typeRet = await Api.GetVehicleTypeCount(line.UuidCount);
            if (typeRet.code != HttpStatusCode.OK || typeRet.status == null)
              return;

            var type = typeRet.status;
            DateTime.TryParse(type.datetime, out dt);
            name = type.name;

            counter = new Counter
            {
              Kind = LineKind.CarType,
              Name = name,
              UuidCount = type.uuid,
              Time = dt
            };

            if (type.zones != null)
            {
              var names = CommonFunc.GetCountNames(line.Kind);
              foreach (var z in type.zones)
              {
                var zo = new ZoneInfo
                {
                  UuidArea = z.Key,
                  Name = z.Value.name
                };

                var c = z.Value.counts;
                if (c != null)
                {
                  // Five entries in fixed order: Car, Bike, Bus, Truck, Motorbike.
                  // GetCountNames(CarType) needs at least five names for the index lookups.
                  zo.Counts.Add(new CountInfo { Name = names[0], CountA = c.Car?.a ?? 0, CountB = c.Car?.b ?? 0 });
                  zo.Counts.Add(new CountInfo { Name = names[1], CountA = c.Bike?.a ?? 0, CountB = c.Bike?.b ?? 0 });
                  zo.Counts.Add(new CountInfo { Name = names[2], CountA = c.Bus?.a ?? 0, CountB = c.Bus?.b ?? 0 });
                  zo.Counts.Add(new CountInfo { Name = names[3], CountA = c.Truck?.a ?? 0, CountB = c.Truck?.b ?? 0 });
                  zo.Counts.Add(new CountInfo { Name = names[4], CountA = c.Motorbike?.a ?? 0, CountB = c.Motorbike?.b ?? 0 });
                }

                counter.Zones.Add(zo);
              }
            }
            break;

          default:
            // Other kinds are not polled.
            return;
        }

        // ========= 共通処理 =========
        if (counter == null || string.IsNullOrEmpty(counter.UuidCount))
          return;

        // The reply must describe the counter that was asked for; otherwise nothing is merged.
        if (counter.UuidCount != line.UuidCount)
          return;

        // Open state is checked again, since a line may have closed between grouping and the
        // reply.
        var validLines = lines.Where(a => a != null && a.IsOpen()).ToList();
        if (validLines.Count == 0)
          return;

        // Drops reported zones that no open line in this group points to.
        counter.Zones = counter.Zones.Where(z => validLines.Any(a => a.UuidArea == z.UuidArea)).ToList();
        foreach (var zone in counter.Zones)
        {
          var relatedLine = validLines.FirstOrDefault(a => a.UuidArea == zone.UuidArea);
          if (relatedLine != null)
          {
            zone.LineNum = relatedLine.LineNum;
            zone.Time = dt;
          }
        }

        // One lock covers the event buffer, the lookup of the stored counter, the write and the
        // alert decision, so concurrent groups cannot interleave them.
        lock (UpdateLock)
        {
          foreach (var item in counter.Zones)
          {
            // Events are made from the reported zones only, before the zero-filled zones for
            // unreported lines are added below.
            EventListBuffer.Add(new CounterData.CountInfo
            {
              Time = dt,
              NameCounter = name,
              UuidCount = counter.UuidCount,
              NameArea = item.Name,
              UuidArea = item.UuidArea,
              CountTotal = item.CountTotal,
              CountA = item.CountA,
              CountB = item.CountB
            });
          }

          // The stored counter is matched on UuidCount alone.
          var oldCounter = CounterData.Counters.FirstOrDefault(c => c.UuidCount == counter.UuidCount);

          // Previous zones by area UUID; with duplicate UUIDs the last one wins.
          var oldZoneDict = new Dictionary<string, ZoneInfo>();
          if (oldCounter != null && oldCounter.Zones != null)
          {
            foreach (var z in oldCounter.Zones)
            {
              if (z != null && !string.IsNullOrEmpty(z.UuidArea))
              {
                oldZoneDict[z.UuidArea] = z;
              }
            }
          }

          var newZones = new List<ZoneInfo>();

          if (oldCounter != null && oldCounter.Zones != null)
          {
            // Keeps clones of stored zones whose area has no open line in this group, so zones
            // outside this poll survive the rewrite.
            newZones.AddRange(
              oldCounter.Zones
                .Where(z => z != null && !validLines.Any(a => a.UuidArea == z.UuidArea))
                .Select(z => z.Clone()));
          }

          // Every open line ends up with exactly one zone: the reported one, or a zero-count one.
          // Example: an open line on area Z that the device left out gets zone Z with one 0/0
          // entry per category name, keeping Z's earlier name if there was one.
          foreach (var validLine in validLines)
          {
            var updatedZone = counter.Zones.FirstOrDefault(z => z.UuidArea == validLine.UuidArea);
            if (updatedZone != null)
            {
              updatedZone.LineNum = validLine.LineNum;
              updatedZone.Time = dt;
              newZones.Add(updatedZone);
            }
            else
            {
              var dummy = new ZoneInfo
              {
                UuidArea = validLine.UuidArea,
                LineNum = validLine.LineNum,
                Name = oldZoneDict.ContainsKey(validLine.UuidArea) ? oldZoneDict[validLine.UuidArea].Name : "",
                Time = dt,
                Counts = new List<CountInfo>()
              };

              foreach (var countName in CommonFunc.GetCountNames(line.Kind))
              {
                dummy.Counts.Add(new CountInfo { Name = countName, CountA = 0, CountB = 0 });
              }

              newZones.Add(dummy);
            }
          }

          counter.Zones = newZones;

          // Change is found by comparing the JSON of the stored and merged counters; with no
          // stored counter, any result counts as changed.
          string beforeJson = (oldCounter != null) ? JsonConvert.SerializeObject(oldCounter) : null;
          string afterJson = JsonConvert.SerializeObject(counter);
          bool changed = (beforeJson != afterJson);
          bool written = true;

          if (changed)
          {
            // The merged counter is queued for a screen refresh only if UpdateCounters reports
            // success.
            written = UpdateCounters(counter);
            if (written)
            {
              UpdatedCounters.Add(counter.Clone());
            }
          }

          foreach (var targetLine in validLines)
          {
            var zoneData = counter.Zones.FirstOrDefault(z => z.UuidArea == targetLine.UuidArea);
            if (zoneData != null)
            {
              // A line's counts changed if its area had no stored zone, or if the JSON of its
              // Counts differs. Example: stored 5/3 and new 5/3 give no alert for that line, even
              // when the counter as a whole changed.
              bool countChanged = !oldZoneDict.TryGetValue(targetLine.UuidArea, out var oldZone)
                                  || JsonConvert.SerializeObject(oldZone.Counts) != JsonConvert.SerializeObject(zoneData.Counts);

              if (changed && written && countChanged)
              {
                // The zone's CountTotal goes with the line for the alert check on the UI thread.
                AlertBuffer.Add(Tuple.Create(targetLine, zoneData.CountTotal));
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Runs off the UI thread, so errors are only logged and no box is shown.
        CommonFunc.ErrLogWrite(ex);
      }
      finally
      {
        ApiSemaphore.Release();
      }
    }
    private async void TmUpdateTmBase_Elapsed(object sender, EventArgs e)
    {
      try
      {
        // Skipped while disconnected; the next hourly tick tries again.
        if (IsDisposed || !IsHandleCreated || Disconnected)
          return;
        //AIBoxのPC時刻取得
        (HttpStatusCode codeGetTime, DateTime tm) = await Api.GetDateTime();
        // A failed read leaves the earlier time base in place.
        if (codeGetTime == HttpStatusCode.OK && tm != DateTime.MinValue)
        {
          CommonFunc.SetTmBase(tm);
        }
      }
      catch (Exception ex)
      {
        CommonFunc.ErrLogWrite(ex);
      }
    }
    /// <summary>
    /// システム時間表示
    /// </summary>
    private void TmClock_Tick(object sender, EventArgs e)
    {
      try
      {
        // Shows the AI BOX-based time, not the PC clock, in year/month/day hour:minute:second
        // format.
        LabelTime.Text = string.Format("現在時刻：{0:yyyy/MM/dd HH:mm:ss}", CommonFunc.GetAiboxTime());
      }
      catch (Exception ex)
      {
        CommonFunc.ErrLogWrite(ex);
      }
    }
    /// <summary>
    /// データ表示更新
    /// </summary>
    private void UpdateCount()
    {
      // Called from UpdateUI on the UI thread once a batch holds at least one written counter.
      LineView?.UpdateData();
      MapView?.UpdateData();
      CountView?.UpdateData();
    }
  }
}
