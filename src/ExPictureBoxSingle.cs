/*
 * Shows one camera channel by pulling its RTSP stream through FFMpegWrap and painting each decoded
 * frame. ConnectCam builds the stream URL and starts the receive worker, then waits off the UI
 * thread for the first frame before clearing the connecting indicator. The worker runs open,
 * stream, size and decode stages in order, each skipped once an earlier one fails. It then pumps
 * frames into Bitmaps until told to stop, closes the stream on a separate thread, and retries
 * after a pause. Disconnect and reconnect both stop the worker through the ProcNewFrameThreadStop
 * / ProcNewFrameThreadStopped handshake and wait until the worker reports it has exited.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// 個別ビューア カメラ画像表示用 PictureBox
    /// </summary>
    public class ExPictureBoxSingle : ExPictureBoxCam
    {
        //メンバ
        private Thread ThreadProcNewFrame = null;
        /// <summary>
        /// Result of the background open: reset to -1 before each attempt and read only under
        /// FFMpegFileOpenLock, so it stays -1 unless the open thread finished for the current
        /// attempt.
        /// </summary>
        private int FFMpegFileOpenThreadRet = 0;
        /// <summary>
        /// Set by the worker on the first decoded frame; the connect and reconnect waits poll it to
        /// clear the connecting indicator.
        /// </summary>
        private volatile bool GotFirstFrame = false;
        private bool _DoConnect = false;
        /// <summary>
        /// Each set also calls ShowNoImage with the negated value; the backing field is not read
        /// anywhere else in this class.
        /// </summary>
        public bool DoConnect
        {
            get { return _DoConnect; }
            set
            {
                _DoConnect = value;
                ShowNoImage(!_DoConnect);
            }
        }
        /// <summary>
        /// Clearing this ends any running first-frame wait loop, and ConnectCameraAsync does
        /// nothing while it is false.
        /// </summary>
        public bool CameraConnect = false;
        /// <summary>
        /// Marks that a stream loss was already logged, so open failures are not logged again until
        /// a frame arrives.
        /// </summary>
        private bool IpCamDisconnected = false;
        /// <summary>
        /// RTSP URL built by ConnectCam and read by the open thread on every attempt.
        /// </summary>
        private string FFMpegFile = "";
        /// <summary>
        /// Stop request checked by every wait loop inside the worker; true means no worker should
        /// keep running.
        /// </summary>
        private volatile bool ProcNewFrameThreadStop=true;
        /// <summary>
        /// Set by the worker as its last step; stop routines spin on it before dropping the thread
        /// reference.
        /// </summary>
        private volatile bool ProcNewFrameThreadStopped = true;
        /// <summary>
        /// Set by the open thread only for the attempt that is still current; the worker polls it
        /// to end its timeout wait.
        /// </summary>
        private volatile bool FFMpegFileOpenThreadDone = true;
        //結果を受け取るオープン（待ちを打ち切った古いオープンの結果は捨てる）
        private FFMpegWrap.FFMpegFunc FFMpegFileOpening = null;
        /// <summary>
        /// Guards the open result, the done flag and FFMpegFileOpening as one unit between the
        /// worker and the open thread.
        /// </summary>
        private readonly object FFMpegFileOpenLock = new object();
        //切断が要求された（再接続の待ち中に切断されたら再接続しない）
        private volatile bool DisconnectRequested = false;

        //コンストラクタ　　★初期化処理無し
        public ExPictureBoxSingle(int idx, EventHandler evt) : base(idx, evt)
        {
            // Zoom scales the frame to fit the control while keeping its aspect ratio.
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        //Dispose
        protected override void Dispose(bool disposing)
        {
            // The disconnect is only started here; it stops the worker through the stop flag.
            if (disposing)
            {
                //カメラ接続解除
                DisconnectCameraAsync();
            }
            base.Dispose(disposing);
        }

        //カメラ接続
        public void ConnectCam()
        {
            // The channel number is Idx + 1, so Idx 0 requests live/ch1 and Idx 3 requests
            // live/ch4.
            FFMpegFile = string.Format("rtsp://{0}:{1}@{2}:{3}/live/ch{4}", AplSet.Xd.AIBox.User, AplSet.Xd.AIBox.Pass, AplSet.Xd.AIBox.IP, AplSet.Xd.AIBox.RtspPort, Idx + 1);
            // Cleared first so that a reconnect after this new connect is no longer suppressed by
            // an earlier disconnect.
            DisconnectRequested = false;
            CameraConnect = true;
            ConnectCameraAsync();
        }

        //カメラ接続・画像受信スレッド開始
        public async void ConnectCameraAsync()
        {
            // CameraConnect is false after a disconnect, so a stray call after that starts no
            // worker.
            if (!CameraConnect)
                return;
            try
            {
                ShowConnecting();
                GotFirstFrame = false;
                // The worker starts before the wait, and the wait runs on the thread pool so the
                // UI stays responsive while frames are pending.
                StartProcNewFrameThread();
                //画像受信開始まで待つ
                await Task.Run(() =>
                {
                    // This ends on the first frame, or silently when a disconnect or reconnect
                    // clears CameraConnect.
                    while (CameraConnect)
                    {
                        if (GotFirstFrame)
                        {
                            ShowConnecting(false);
                            break;
                        }
                        Thread.Sleep(10);
                    }
                });
            }
            catch (Exception e)
            {
                //切断処理
                this.BeginInvoke((Action)(() =>
                {
                    // BeginInvoke queues the disconnect on the UI thread, so the error box can be
                    // shown without waiting for the stop.
                    DisconnectCameraAsync();
                }));
                CommonFunc.ShowErrMsgBox(e, "");
            }
        }

        //カメラ接続解除・画像受信スレッド停止
        public async void DisconnectCameraAsync()
        {
            try
            {
                //カメラ画像削除
                if (this.InvokeRequired)
                {
                    // SetImage touches the control, so it is marshalled to the UI thread when the
                    // caller is the worker or another thread.
                    this.Invoke((Action)(() =>
                    {
                        SetImage(null);
                    }));
                }
                else
                {
                    SetImage(null);
                }
                // Set before CameraConnect is cleared, so a reconnect already waiting for the old
                // worker returns instead of starting a new one.
                DisconnectRequested = true;
                CameraConnect = false;
                //スレッド停止
                await Task.Run(() =>
                {
                    // The worker leaves its loops at the next check of the stop flag; this waits
                    // until it sets ProcNewFrameThreadStopped.
                    ProcNewFrameThreadStop = true;
                    while(!ProcNewFrameThreadStopped)
                    {
                        Thread.Sleep(10);
                    }
                    ThreadProcNewFrame = null;
                });
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
            }
        }

        //カメラ再接続
        private async void ReconnectCameraAsync()
        {
            // Called from the worker when the decode thread dies; it stops that worker and then
            // starts a fresh one.
            try
            {
                //
                //再接続前処理
                //
                if (!IpCamDisconnected)
                {
                    // The flag makes the loss log once per outage and also mutes the worker's
                    // open-failure logs until frames return.
                    IpCamDisconnected = true;
                    LogWrite("ストリーム切断検知");
                }
                // Ends any first-frame wait from an earlier connect before the connecting
                // indicator is shown again.
                CameraConnect = false;
                ShowConnecting();
                //スレッド停止
                await Task.Run(() =>
                {
                    // Same stop handshake as DisconnectCameraAsync; the calling worker breaks out
                    // of its frame loop right after this call.
                    ProcNewFrameThreadStop = true;
                    while (!ProcNewFrameThreadStopped)
                    {
                        Thread.Sleep(10);
                    }
                    ThreadProcNewFrame = null;
                });
                //
                //再接続開始
                //
                if (DisconnectRequested)
                    return;
                // The rest mirrors ConnectCameraAsync: restart the worker, then wait for its first
                // frame.
                CameraConnect = true;
                GotFirstFrame = false;
                StartProcNewFrameThread();
                //画像受信開始まで待つ
                await Task.Run(() =>
                {
                    while (CameraConnect)
                    {
                        if (GotFirstFrame)
                        {
                            ShowConnecting(false);
                            break;
                        }
                        Thread.Sleep(10);
                    }
                });
            }
            catch (Exception e)
            {
                //切断処理
                this.BeginInvoke((Action)(() =>
                {
                    DisconnectCameraAsync();
                }));
                CommonFunc.ShowErrMsgBox(e, "");
            }
        }

        //画像受信スレッド開始
        private void StartProcNewFrameThread()
        {
            // The stop flag is reset before Start. Otherwise the new worker would leave its
            // do-while after one pass. The stopped flag is cleared here too, so a disconnect
            // right after this waits for the new worker even before it has begun running.
            ProcNewFrameThreadStop = false;
            ProcNewFrameThreadStopped = false;
            // The worker runs at the lowest priority so frame pumping yields to the UI and other
            // threads.
            ThreadProcNewFrame = new Thread(ProcNewFrameThread);
            ThreadProcNewFrame.Name = "ProcNewFrameThread";
            ThreadProcNewFrame.Priority = ThreadPriority.Lowest;
            ThreadProcNewFrame.Start();
        }

        //FFmpeg ファイルオープン用の別スレッド
        private void FFMpegFileOpenThread(object arg)
        {
            // OpenFile runs on its own thread because it can block; the worker only waits 10
            // seconds for it.
            FFMpegWrap.FFMpegFunc ffMpeg = (FFMpegWrap.FFMpegFunc)arg;
            int ret = ffMpeg.OpenFile(FFMpegFile);
            // Each attempt uses a new FFMpegFunc, so comparing references tells a current open
            // from one the worker already gave up on.
            lock (FFMpegFileOpenLock)
            {
                // 待ちを打ち切られた後のオープンは、次の試行の結果を上書きしない
                if (ffMpeg != FFMpegFileOpening)
                    return;
                FFMpegFileOpenThreadRet = ret;
                FFMpegFileOpenThreadDone = true;
            }
        }

        //FFmpeg ファイルクローズ用
        private void FFMpegFileCloseThread(object arg)
        {
            // Runs on a separate thread because stopping and closing may block; every step below
            // runs even when an earlier one fails.
            FFMpegWrap.FFMpegFunc ffMpeg= (FFMpegWrap.FFMpegFunc)arg;
            //スレッド停止
            while (!ffMpeg.ThreadStopped)
            {
                // StopThread is retried in 100-unit calls until it returns 0 or the decode thread
                // reports stopped.
                if (ffMpeg.StopThread(100) == 0)
                    break;
            }
            //ストリーミングで使用したメモリ解放
            if (ffMpeg.StopStreaming() != 0)
            {
                LogWrite("ストリーミング用メモリ解放時に例外が発生しました。");
                //ここで止まったらどうしようもないのでそのまま続行
            }
            //ファイルクローズ
            if (ffMpeg.CloseFile() != 0)
            {
                LogWrite("ファイルクローズ時に例外が発生しました。");
                //ここで止まったらどうしようもないのでそのまま続行
            }
        }

        //画像受信スレッド処理
        private void ProcNewFrameThread()
        {
            // Cleared again on entry; StartProcNewFrameThread already cleared it before Start.
            ProcNewFrameThreadStopped = false;
            do
            {
                try
                {
                    // Each pass is one full connect attempt with a fresh FFMpegFunc, so the
                    // first-frame state starts over.
                    GotFirstFrame = false;
                    //
                    //FFmpegの初期化
                    //
                    FFMpegWrap.FFMpegFunc ffMpeg = new FFMpegWrap.FFMpegFunc();
                    // A non-zero ret skips every later stage, so a failed init goes straight to
                    // close and the retry pause.
                    int ret = ffMpeg.Init();
                    if (ret != 0)
                    {
                        LogWrite("FFMpegの初期化に失敗しました。");
                        //ここで止まったらどうしようもないのでそのまま続行
                    }
                    //
                    //リモートファイルをオープン
                    //（タイムアウトあり。別スレッドで行う）
                    //
                    if (ret == 0)
                    {
                        // The open thread gets this pass's ffMpeg as its argument, not a shared
                        // field.
                        Thread fileOpenThread = new Thread(FFMpegFileOpenThread);
                        fileOpenThread.Name = "FFMpegFileOpenThread";
                        // Done and Ret are reset before Start. After a timeout or a stop request,
                        // ret is read from FFMpegFileOpenThreadRet, which stays -1 unless the open
                        // thread has finished, so the wait counts as an open failure.
                        lock (FFMpegFileOpenLock)
                        {
                            FFMpegFileOpenThreadDone = false;
                            FFMpegFileOpenThreadRet = -1;
                            FFMpegFileOpening = ffMpeg;
                        }
                        fileOpenThread.Start(ffMpeg);
                        //タイムアウト
                        DateTime startTm = DateTime.Now;
                        // Polls every 100 ms and ends when the open finishes, a stop is requested,
                        // or 10 seconds pass.
                        while (!FFMpegFileOpenThreadDone && !ProcNewFrameThreadStop)
                        {
                            if (DateTime.Now.Subtract(startTm).TotalSeconds.CompareTo(10) >= 0)
                            {
                                ret = -1;
                                break;
                            }
                            Thread.Sleep(100);
                        }
                        lock (FFMpegFileOpenLock)
                        {
                            // After a timeout or stop this is still -1; clearing FFMpegFileOpening
                            // makes a late open result get dropped.
                            ret = FFMpegFileOpenThreadRet;
                            // 打ち切ったオープンの結果はもう受け取らない
                            FFMpegFileOpening = null;
                        }
                        if (ret != 0)
                        {
                            // -1 covers a failed open, a timeout and a stop request; while an
                            // outage is already logged it stays quiet.
                            if (ret == -1)
                            {
                                if(!IpCamDisconnected)
                                    LogWrite("ファイルがオープンできませんでした。");
                            }
                            else if (ret == -2)
                            {
                                LogWrite("ストリーム情報が取得できませんでした。");
                                //ここで止まったらどうしようもないのでそのまま続行
                            }
                            else
                            {
                                LogWrite("ファイルオープン時に例外が発生しました。");
                                //ここで止まったらどうしようもないのでそのまま続行
                            }
                        }
                    }
                    //
                    //ストリーミング開始
                    //
                    if (ret == 0)
                    {
                        // Each negative code from StartStreaming has its own log message; any
                        // failure skips the size and decode stages.
                        ret = ffMpeg.StartStreaming(0, 0);
                        if (ret != 0)
                        {
                            if (ret == -1)
                            {
                                LogWrite("ビデオストリームが見つかりませんでした。");
                            }
                            else if (ret == -2)
                            {
                                LogWrite("正常なサイズ情報が取得できませんでした。");
                            }
                            else if (ret == -3)
                            {
                                LogWrite("コーデックがオープンできませんでした。");
                            }
                            else if (ret == -4)
                            {
                                LogWrite("出力画像用バッファの取得に失敗しました。");
                            }
                            else
                            {
                                LogWrite("ストリーミング開始時に例外が発生しました。");
                            }
                            //ここで止まったらどうしようもないのでそのまま続行
                        }
                    }
                    //
                    //サイズ情報取得
                    //
                    Size frameSize = new Size(0, 0);
                    if (ret == 0)
                    {
                        // The size is read once per connection and used for every Bitmap in the
                        // frame loop below.
                        frameSize.Width = ffMpeg.GetFrameWidth();
                        frameSize.Height = ffMpeg.GetFrameHeight();
                        if (frameSize.Width <= 0 || frameSize.Height <= 0)
                        {
                            // -100 is a local failure marker that skips the decode and frame
                            // stages below.
                            ret = -100;
                            string str = "正常なフレームサイズが取得できませんでした。";
                            str += string.Format("\r\nwidth={0}, height={1}", frameSize.Width, frameSize.Height);
                            LogWrite(str);
                            //ここで止まったらどうしようもないのでそのまま続行
                        }
                    }
                    //
                    //デコードスレッド開始
                    //
                    if (ret == 0)
                    {
                        // Frames are decoded on the wrapper's own thread; this loop only watches
                        // FrameDecoded and ThreadStopped.
                        ret = ffMpeg.StartThread(3000, false);
                        if (ret != 0)
                        {
                            if (ret == -1)
                            {
                                LogWrite("デコードスレッドが開始できませんでした。");
                            }
                            else
                            {
                                LogWrite("デコードスレッド開始時に例外が発生しました。");
                            }
                            //ここで止まったらどうしようもないのでそのまま続行
                        }
                    }
                    //
                    //ストリーミング受信～デコード結果Bitmap生成ループ
                    //
                    if (ret == 0)
                    {
                        // Runs until a stop request, or until the decode thread stops without a
                        // pending frame.
                        while (!ProcNewFrameThreadStop)
                        {
                            //デコード終了判定
                            if (ffMpeg.FrameDecoded)
                            {
                                //初回受信
                                if (!GotFirstFrame)
                                {
                                    // Set only once per connection; the connect waits watch this
                                    // to hide the indicator.
                                    GotFirstFrame = true;
                                    // 再接続できたので、次の切断・オープン失敗はまたログに残す
                                    IpCamDisconnected = false;
                                }

                                //描画
                                if (this.Visible)
                                {
                                    // A new 24-bit Bitmap is made for every frame and disposed
                                    // after SetImage, so nothing is reused between frames.
                                    Bitmap bmp = new Bitmap(frameSize.Width, frameSize.Height, PixelFormat.Format24bppRgb);
                                    //BitmapにImagePlusの画像を転送（GC対策済み）
                                    BitmapData bmpDat = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
                                    try
                                    {
                                        IntPtr ipSrc = ffMpeg.GetFrameDatPtr();
                                        if (ipSrc != IntPtr.Zero)
                                        {
                                            //転送先は1行毎にポインタをずらして書き込む必要がある
                                            Int32 lineSize = bmpDat.Width * 3;
                                            byte[] aLineDat = new byte[lineSize];
                                            for (int lin = 0; lin < bmpDat.Height; lin++)
                                            {
                                                IntPtr ipCopy = ipSrc + lin * lineSize;//転送元
                                                IntPtr ipPaste = bmpDat.Scan0 + lin * bmpDat.Stride;//転送先
                                                // Each row goes through a managed buffer, because
                                                // the source and destination offsets differ when
                                                // Stride has padding.
                                                Marshal.Copy(ipCopy, aLineDat, 0, aLineDat.Length);
                                                Marshal.Copy(aLineDat, 0, ipPaste, aLineDat.Length);
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        CommonFunc.ErrLogWrite(e);
                                    }
                                    finally
                                    {
                                        // Unlocked in finally, so the Bitmap is usable and
                                        // disposable even when a copy fails.
                                        bmp.UnlockBits(bmpDat);
                                    }
                                    //カメラ画像セット（上流でBitmapを複製するため、破棄しても大丈夫）
                                    if (!ProcNewFrameThreadStop)
                                    {
                                        try
                                        {
                                            // Invoke blocks this worker until the UI thread has
                                            // run SetImage, so bmp can be disposed right after.
                                            this.Invoke(new Action(() =>
                                            {
                                                SetImage(bmp);
                                            }));
                                        }
                                        catch (Exception e)
                                        {
                                            CommonFunc.DebugWrite(e);
                                        }
                                    }
                                    // 停止要求後や Invoke 失敗時も破棄する
                                    bmp.Dispose();
                                }

                                //デコード終了フラグクリア
                                ffMpeg.FrameDecoded = false;
                            }
                            else if (ffMpeg.ThreadStopped)
                            {
                                // The decode thread ended without a pending frame; the worker asks
                                // for a reconnect and leaves its frame loop.
                                LogWrite("スレッドが強制停止しました。");
                                ret = -100;
                                // ReconnectCameraAsync sets the stop flag, so this worker ends its
                                // outer loop after closing instead of retrying by itself.
                                ReconnectCameraAsync();
                                break;
                            }
                        }//while (!stop)
                    }
                    //
                    //ファイルクローズ
                    //（ブロックする可能性があるので、別スレッドで行う）
                    //（これにより万が一エラーが発生しても処理は続行）
                    //
                    Thread fileCloseThread = new Thread(FFMpegFileCloseThread);
                    fileCloseThread.Name = "FFMpegFileCloseThread";
                    // The close thread gets this pass's ffMpeg, so a later pass creating a new one
                    // does not affect it.
                    fileCloseThread.Start(ffMpeg);
                    //
                    //カメラ再接続対応（エラー発生後の処理）
                    //
                    if (!ProcNewFrameThreadStop)
                    {
                        // Reached after a failed stage while no stop is requested; waits 50 × 100
                        // ms = 5 seconds before retrying, and ends early on a stop.
                        GotFirstFrame = false;
                        ShowConnecting();
                        //5秒待機
                        for (int tm = 0; tm < 10 * 5 && !ProcNewFrameThreadStop; tm++)
                        {
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception ends only this pass; the loop retries unless a stop was
                    // requested.
                    CommonFunc.ErrLogWrite(e);
                }
            } while (!ProcNewFrameThreadStop);
            // The last write of this worker; the disconnect and reconnect waits release only after
            // it.
            ProcNewFrameThreadStopped = true;
        }

        //RTSP処理エラーログ
        private void LogWrite(string str)
        {
            // Prefixes the 1-based channel, so Idx 0 logs as "RTSP処理エラー(CH:1) " followed by the
            // message.
            SystemLog.WriteError(string.Format("RTSP処理エラー(CH:{0}) ", Idx + 1) + str);
        }
    }
}
