using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public class CommonFunc
    {
        private static DateTime TmAiboxBase = DateTime.MinValue;
        private static DateTime TmLocalBase = DateTime.MinValue;
        private static readonly Dictionary<Label, Timer> Timers = new Dictionary<Label, Timer>();

        public static void DebugWrite(object value)
        {
        }

        public static void ErrLogWrite(Exception ex)
        {
            try
            {
#if DEBUG
                DebugWrite(ex);
#endif
                SystemLog.WriteException(ex);

            }
            catch (Exception ex2)
            {
                DebugWrite(ex2);
            }
        }

        public static void ShowErrMsgBox(Exception ex, string title = "")
        {
            try
            {
                MessageBox.Show("例外が発生しました。\r\n" + ex?.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrLogWrite(ex);
            }
            catch (Exception ex2)
            {
                DebugWrite(ex2);
            }
        }

        public static bool AIBoxValidate(string info, out bool is4ch)
        {
            is4ch = false;

            if (string.IsNullOrEmpty(info))
                return false;

            // 通常アダプター
            var prefix = new[] { "SE-AIBOX-", "SE-AIBOX2-" }
                .FirstOrDefault(info.StartsWith);
            if (prefix == null)
                return false;

            if (info.Length < prefix.Length + 2)
                return false;

            string type = info.Substring(prefix.Length, 2);

            is4ch = type == "04";

            return type == "04" || type == "08";
        }

        public static void SetTmBase(DateTime tm)
        {
            TmLocalBase = DateTime.Now;
            TmAiboxBase = tm;
        }

        public static DateTime GetAiboxTime()
        {
            return TmAiboxBase + (DateTime.Now - TmLocalBase);
        }

        public static string GetOpenTimeString(OpenTime tm)
        {
            if (tm.Closed)
                return "休止";
            else if(tm.FullOpen)
                return "24時間";
            return string.Format("{0:HH:mm} ～ {1:HH:mm}", tm.TmStart, tm.TmEnd);
        }

        public static string GetCountKindString(Line line)
        {
            switch(line.Kind)
            {
                case LineKind.People:
                    return "人数カウント";

                case LineKind.Car:
                    return "車両カウント";

                case LineKind.Gender:
                    return "訪問者性別分析";

                case LineKind.CarType:
                    return "車両タイプカウント";
            }
            return "";
        }

        public static string[] GetCountNames(LineKind kind)
        {
            switch (kind)
            {
                case LineKind.People:
                    return new string[] { "人間" };

                case LineKind.Car:
                    return new string[] { "車両" };

                case LineKind.Gender:
                    return new string[] { "男性", "女性" };

                case LineKind.CarType:
                    return new string[] { "乗用車", "自転車", "バス", "トラック", "オートバイ" };
            }
            return new string[0];
        }

        public static void UpdateCountLabelColor(Label lbl, int oldValue, int newValue)
        {
            if (lbl == null) return;

            lbl.ForeColor = newValue > oldValue ? System.Drawing.Color.Blue :
                            newValue < oldValue ? System.Drawing.Color.Magenta :
                            System.Drawing.Color.Black;
            lbl.Text = newValue.ToString("N0");

            ResetLabelColor(lbl, System.Drawing.Color.Black);
        }

        public static void UpdateTimeLabelColor(Label lbl, DateTime time)
        {
            if (lbl == null) return;

            lbl.ForeColor = System.Drawing.Color.Blue;
            lbl.Text = time.ToString("yyyy/MM/dd HH:mm:ss");

            ResetLabelColor(lbl, System.Drawing.Color.Black);
        }

        private static void ResetLabelColor(Label lbl, System.Drawing.Color resetColor)
        {
            if (Timers.TryGetValue(lbl, out var old))
            {
                old.Stop();
                old.Dispose();
                Timers.Remove(lbl);
            }
            var timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += (s, e) =>
            {
                lbl.ForeColor = resetColor;
                timer.Stop();
                timer.Dispose();
                Timers.Remove(lbl);
            };
            Timers[lbl] = timer;
            timer.Start();
        }

        /// <summary>
        /// 自身が前面にあるかどうかを返す
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsFront(Control c)
        {
            return c?.Visible == true && c.Parent?.Controls != null && c.Parent.Controls.GetChildIndex(c) == 0;
        }

        /// <summary>
        /// PictureBox.Imageが拡大・縮小されて表示されている場合の行端のでの座標を返す
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static System.Drawing.Point ConvertToDisplayPoint(PictureBox pb, System.Drawing.Point point)
        {
            var img = pb.Image;
            if (img == null)
            {
                return System.Drawing.Point.Empty;
            }

            var imgSize = img.Size;
            var ctlSize = pb.ClientSize;

            // SizeModeがZoomの場合の変換（StretchImageの場合はそのままでOK）
            float scaleX = (float)ctlSize.Width / imgSize.Width;
            float scaleY = (float)ctlSize.Height / imgSize.Height;
            float scale = Math.Min(scaleX, scaleY);

            // 表示されている画像の実サイズとオフセットを計算
            var displayedSize = new System.Drawing.Size((int)(imgSize.Width * scale), (int)(imgSize.Height * scale));
            var offset = new System.Drawing.Point(
                (ctlSize.Width - displayedSize.Width) / 2,
                (ctlSize.Height - displayedSize.Height) / 2
            );

            int x = offset.X + (int)(point.X * scale);
            int y = offset.Y + (int)(point.Y * scale);

            return new System.Drawing.Point(x, y);
        }

        public static double GetPointToLineDistance(System.Drawing.Point point, System.Drawing.Point pt1, System.Drawing.Point pt2)
        {
            int dx = pt2.X - pt1.X;
            int dy = pt2.Y - pt1.Y;

            // 線分の長さがゼロならそのまま点同士の距離（ピタゴラスの定理）
            if (dx == 0 && dy == 0)
            {
                int relx = point.X - pt1.X;
                int rely = point.Y - pt1.Y;
                return Math.Sqrt(relx * relx + rely * rely);
            }

            // 線分に対する射影ベクトルの割合 t（0～1に制限）
            double t = ((double)(point.X - pt1.X) * dx + (point.Y - pt1.Y) * dy) / (dx * dx + dy * dy);
            t = Math.Max(0.0, Math.Min(1.0, t));

            // 最も近い線分上の点
            double nearestX = pt1.X + t * dx;
            double nearestY = pt1.Y + t * dy;

            // その点との距離を計算
            double distX = point.X - nearestX;
            double distY = point.Y - nearestY;
            return Math.Sqrt(distX * distX + distY * distY);
        }
    }
}
