// RTSP デコードライブラリ FFMpegWrap（入手できない外部ライブラリ）の代替。
// ExPictureBoxSingle が呼ぶメンバーと戻り値のみを持ち、サイズ取得は ffprobe、
// デコードは ffmpeg（rawvideo bgr24 をパイプに出力）に任せる。
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace FFMpegWrap
{
    public class FFMpegFunc
    {
        private string Url = "";
        private int Width;
        private int Height;
        private IntPtr FrameBuffer = IntPtr.Zero;
        private Process Decoder;
        private Thread DecodeThread;
        private DateTime LastFrameTime;
        private Timer Watchdog;

        /// <summary>
        /// 新しいフレームがバッファに入ると true（呼び出し側がクリアする）
        /// </summary>
        public volatile bool FrameDecoded;

        private volatile bool threadStopped = true;
        /// <summary>
        /// デコードが止まっている（ストリーム終了・エラー・タイムアウト）と true
        /// </summary>
        public bool ThreadStopped { get { return threadStopped; } }

        public int Init()
        {
            return 0;
        }

        /// <summary>
        /// ストリームを開いてサイズを取得（0:成功、-1:開けない、-2:ストリーム情報なし）
        /// </summary>
        public int OpenFile(string url)
        {
            try
            {
                Url = url;
                var psi = new ProcessStartInfo("ffprobe",
                    $"-v error -rtsp_transport tcp -analyzeduration 0 -probesize 32 -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"{url}\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                using (var p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (p.ExitCode != 0) return -1;

                    string[] size = output.Trim().Split(',');
                    if (size.Length < 2 || !int.TryParse(size[0], out Width) || !int.TryParse(size[1], out Height)) return -2;
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 出力バッファを用意（0:成功、-1:ビデオストリームなし、-2:サイズ異常、-4:バッファ取得失敗）
        /// </summary>
        public int StartStreaming(int width, int height)
        {
            if (string.IsNullOrEmpty(Url)) return -1;
            if (Width <= 0 || Height <= 0) return -2;
            try
            {
                FrameBuffer = Marshal.AllocHGlobal(Width * Height * 3);
            }
            catch (OutOfMemoryException)
            {
                return -4;
            }
            return 0;
        }

        public int GetFrameWidth()
        {
            return Width;
        }

        public int GetFrameHeight()
        {
            return Height;
        }

        /// <summary>
        /// デコードスレッド開始（0:開始、-1:開始できない）。timeoutMs 以内にフレームが来なければ停止する
        /// </summary>
        public int StartThread(int timeoutMs, bool param)
        {
            if (FrameBuffer == IntPtr.Zero) return -1;
            try
            {
                var psi = new ProcessStartInfo("ffmpeg",
                    $"-v error -rtsp_transport tcp -analyzeduration 0 -probesize 32 -i \"{Url}\" -fps_mode passthrough -f rawvideo -pix_fmt bgr24 -s {Width}x{Height} pipe:1")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                Decoder = Process.Start(psi);
            }
            catch (Exception)
            {
                return -1;
            }

            threadStopped = false;
            LastFrameTime = DateTime.Now;
            var decoder = Decoder;
            Watchdog = new Timer(_ =>
            {
                if ((DateTime.Now - LastFrameTime).TotalMilliseconds > timeoutMs) Kill(decoder);
            }, null, 100, 100);
            DecodeThread = new Thread(() => DecodeLoop(decoder)) { IsBackground = true, Name = "FFMpegDecodeThread" };
            DecodeThread.Start();
            return 0;
        }

        private void DecodeLoop(Process decoder)
        {
            try
            {
                Stream stream = decoder.StandardOutput.BaseStream;
                byte[] frame = new byte[Width * Height * 3];
                while (true)
                {
                    int read = 0;
                    while (read < frame.Length)
                    {
                        int n = stream.Read(frame, read, frame.Length - read);
                        if (n <= 0) return;
                        read += n;
                    }
                    Marshal.Copy(frame, 0, FrameBuffer, frame.Length);
                    LastFrameTime = DateTime.Now;
                    FrameDecoded = true;
                }
            }
            catch (Exception)
            {
                // パイプが閉じられた場合など：停止扱い
            }
            finally
            {
                Watchdog?.Dispose();
                Kill(decoder);
                threadStopped = true;
            }
        }

        private static void Kill(Process p)
        {
            try
            {
                if (p != null && !p.HasExited) p.Kill();
            }
            catch (Exception)
            {
                // 終了済み
            }
        }

        /// <summary>
        /// デコードスレッド停止（0:停止した、-1:ms 以内に止まらなかった）
        /// </summary>
        public int StopThread(int ms)
        {
            Kill(Decoder);
            return DecodeThread == null || DecodeThread.Join(ms) ? 0 : -1;
        }

        public int StopStreaming()
        {
            if (FrameBuffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(FrameBuffer);
                FrameBuffer = IntPtr.Zero;
            }
            return 0;
        }

        public int CloseFile()
        {
            Decoder?.Dispose();
            Decoder = null;
            return 0;
        }

        /// <summary>
        /// 最新フレーム（BGR24、1行 width*3 バイト）
        /// </summary>
        public IntPtr GetFrameDatPtr()
        {
            return FrameBuffer;
        }
    }
}
