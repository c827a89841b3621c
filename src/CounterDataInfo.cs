/*
 * Models the counting layout: maps with background images, counting lines placed on maps, and
 * counters made of zones whose per-name entry and exit counts are summed upward. The static
 * CounterData keeps the current Maps, Lines and Counters lists and stores each as indented JSON in
 * its own file in the working directory. Load methods leave a list untouched when its file is
 * missing or empty, and save methods publish the new list only after the write succeeds. Line and
 * ZoneInfo look up names in these shared lists, so they reflect whatever was last loaded or saved.
 * Counter updates and deletions work on a deep copy under a lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace AIBoxLineCountViewer
{
    /// <summary>
    /// ライン計数器設置マップ情報
    /// </summary>
    public class Map
    {
        /// <summary>
        /// マップ番号
        /// </summary>
        public uint MapNum { get; set; } = 0;

        /// <summary>
        /// マップ名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 背景画像
        /// </summary>
        public Image Img { get; set; } = null;

		/// <summary>
		/// Name is the text produced wherever a map is converted to a string; it is null if Name
		/// was never set.
		/// </summary>
		public override string ToString()
		{
            return Name;
		}

		/// <summary>
		/// The image is cloned as well, so disposing the original's Img does not affect the copy.
		/// </summary>
		public Map Clone()
        {
            return new Map
            {
                MapNum = MapNum,
                Name = Name,
                // 画像は複製して共有参照を避ける
                Img = (Image)Img?.Clone()
            };
        }
    }

    /// <summary>
    /// AIBox計数ライン情報
    /// </summary>
    public class Line
    {
        /// <summary>
        /// 計数情報管理番号
        /// </summary>
        public UInt32 LineNum { get; set; } = 0;

        /// <summary>
        /// ライン種別
        /// </summary>
        public LineKind Kind { get; set; }

        /// <summary>
        /// AIBox計数UUID
        /// </summary>
        public string UuidCount { get; set; } = "";

        /// <summary>
        /// AIBoxエリアUUID
        /// </summary>
        public string UuidArea { get; set; } = "";

        /// <summary>
        /// ライン名
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// ライン座標
        /// </summary>
        public struct LinePoints
        {
            public Point Start;
            public Point End;
            public LinePoints(Point start, Point end)
            {
                Start = start;
                End = end;
            }
        }

        /// <summary>
        /// 始点と終点を持つ構造体
        /// </summary>
        public LinePoints Points
        {
            // A new struct is built from Pt1 and Pt2 on each read, so changing a field of the
            // returned value does not move the line; assign a whole LinePoints to change it.
            get { return new LinePoints(Pt1, Pt2); }
            set { Pt1 = value.Start; Pt2 = value.End; }
        }

        /// <summary>
        /// These public fields hold the coordinates and Points is a view over them; Newtonsoft
        /// writes both the fields and the property, so the saved JSON stores the coordinates twice.
        /// </summary>
        public Point Pt1 = new Point();
        public Point Pt2 = new Point();

        /// <summary>
        /// マップ名
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string MapName
        {
            // Looks the map up by MapNum in CounterData.Maps; when no map matches or Maps is null,
            // the result is an empty string.
            get { return CounterData.Maps?.FirstOrDefault(m => m.MapNum == MapNum)?.Name ?? ""; }
        }

        /// <summary>
        /// マップ識別番号
        /// </summary>
        public UInt32 MapNum { get; set; } = 0;

		public override string ToString()
		{
            return Name;
		}

		/// <summary>
		/// 開店時間
		/// </summary>
		public List<OpenTime> OpenTimes { get; set; } = null;

        /// <summary>
        /// ライン情報を複製する
        /// </summary>
        public Line Clone()
        {
            // The opening times are deep-copied, but a null OpenTimes becomes an empty list in the
            // copy; Points copies a struct, so no coordinates are shared.
            return new Line
            {
                LineNum = LineNum,
                Kind = Kind,
                UuidCount = UuidCount,
                UuidArea = UuidArea,
                Name = Name,
                Points = Points,
                MapNum = MapNum,
                OpenTimes = OpenTimes != null ? OpenTimes.Select(ot => ot.Clone()).ToList() : new List<OpenTime>()
            };
        }

        /// <summary>
        /// 現在が営業時間内かどうかを判定
        /// </summary>
        /// <returns>営業中:true / 営業時間外:false</returns>
        public bool IsOpen()
        {
            // Expects one entry per weekday, index 0 for Monday through 6 for Sunday; with null or
            // fewer than seven entries the line is treated as closed.
            if (OpenTimes == null || OpenTimes.Count < 7) return false;

            // AIBoxの現在時刻
            var now = CommonFunc.GetAiboxTime();

            // 現在の曜日を取得（月曜=0, 火曜=1, ..., 日曜=6）
            var dayOfWeek = (int)now.DayOfWeek;
            // DayOfWeekは日曜=0なので、月曜=0に変換
            dayOfWeek = (dayOfWeek + 6) % 7;

            // Example: Sunday has DayOfWeek 0, and (0 + 6) % 7 = 6 selects the last entry; Monday
            // gives (1 + 6) % 7 = 0.
            var openTime = OpenTimes[dayOfWeek];
            // A missing entry for the day counts as closed.
            if (openTime == null) return false;

            // 休業の場合はfalse
            if (openTime.Closed) return false;

            // 終日の場合は常に営業中
            if (openTime.FullOpen) return true;

            // 現在時刻の時分を取得
            var currentTime = now.TimeOfDay;
            // Only the time of day is used; the date part stored in TmStart and TmEnd plays no
            // role.
            var startTime = openTime.TmStart.TimeOfDay;
            // The start is inclusive and the end exclusive. With 22:00 to 06:00, both 23:30 and
            // 05:00 are open and 12:00 is closed; equal start and end take the first branch and
            // give closed for the whole day.
            var endTime = openTime.TmEnd.TimeOfDay;

            // 時間帯判定
            if (startTime <= endTime)
            {
                // 通常の時間帯（例：10:00 - 22:00）
                return currentTime >= startTime && currentTime < endTime;
            }
            else
            {
                // 日跨ぎの時間帯（例：22:00 - 06:00）
                return currentTime >= startTime || currentTime < endTime;
            }
        }
    }

    /// <summary>
    /// 開店時間情報
    /// </summary>
    public class OpenTime
    {
        /// <summary>
        /// 休業
        /// </summary>
        public bool Closed { get; set; }

        /// <summary>
        /// 終日営業
        /// </summary>
        public bool FullOpen { get; set; }

        /// <summary>
        /// 開店時間
        /// </summary>
        public DateTime TmStart { get; set; }

        /// <summary>
        /// 閉店時間
        /// </summary>
        public DateTime TmEnd { get; set; }

        /// <summary>
        /// OpenTime インスタンスを複製
        /// </summary>
        /// <returns></returns>
        public OpenTime Clone()
        {
            // DateTime is a value type, so this copy shares no state with the original.
            return new OpenTime
            {
                Closed = Closed,
                FullOpen = FullOpen,
                TmStart = TmStart,
                TmEnd = TmEnd
            };
        }
    }

    /// <summary>
    /// ライン計数情報
    /// </summary>
    public class Counter
    {
        /// <summary>
        /// ライン種別
        /// </summary>
        public LineKind Kind { get; set; }

        /// <summary>
        /// 計数情報名
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// 入場・退場総数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int CountTotal { get { return CountA + CountB; } }

        /// <summary>
        /// 入場数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int CountA { get { return Zones?.Sum(a => a.CountA) ?? 0; } }

        /// <summary>
        /// 退場数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int CountB { get { return Zones?.Sum(a => a.CountB) ?? 0; } }

        /// <summary>
        /// Counter インスタンスを複製
        /// </summary>
        /// <returns></returns>
        public Counter Clone()
        {
            // Totals are not copied because they are computed from Zones: each zone sums its
            // CountInfo entries and the counter sums its zones. Zones with entry/exit counts (3,
            // 1) and (2, 0) give CountA 5, CountB 1 and CountTotal 6. A null Zones becomes an
            // empty list in the copy.
            return new Counter
            {
                Kind = Kind,
                Name = Name,
                UuidCount = UuidCount,
                Zones = Zones?.Select(sc => sc.Clone()).ToList() ?? new List<ZoneInfo>(),
                Time = Time
            };
        }

        /// <summary>
        /// AIBox計数UUID
        /// </summary>
        public string UuidCount { get; set; } = "";

        /// <summary>
        /// エリア情報リスト
        /// </summary>
        public List<ZoneInfo> Zones { get; set; } = new List<ZoneInfo>();

        /// <summary>
        /// 受信日時
        /// </summary>
        public DateTime Time { get; set; } = DateTime.MinValue;
    }

    /// <summary>
    /// エリア計数情報
    /// </summary>
    public class ZoneInfo
    {
        /// <summary>
        /// Parameterless constructor used by the object initializer in Clone and by JSON
        /// deserialization.
        /// </summary>
        public ZoneInfo() { }

        /// <summary>
        /// ライン識別子
        /// </summary>
        public uint LineNum { get; set; } = 0;

        /// <summary>
        /// Resolved by LineNum in CounterData.Lines on every access and left out of the JSON, so
        /// only LineNum is stored; LineName and MapName fall back to an empty string when no line
        /// matches.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Line Line { get { return CounterData.Lines?.FirstOrDefault(a => a.LineNum == LineNum); } }

        /// <summary>
        /// 計数ライン名
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string LineName { get { return Line?.Name ?? ""; } }

        /// <summary>
        /// マップ名
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string MapName { get { return Line?.MapName ?? ""; } }

        /// <summary>
        /// AIBoxエリアUUID
        /// </summary>
        public string UuidArea { get; set; } = "";

        /// <summary>
        /// エリア名
        /// </summary>
        public string Name { get; set; } = "";
        
        /// <summary>
        /// 入場・退場総数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int CountTotal { get { return Counts?.Sum(a => a.CountTotal) ?? 0; } }

        /// <summary>
        /// 入場数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int CountA { get { return Counts?.Sum(a => a.CountA) ?? 0; } }

        /// <summary>
        /// 退場数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int CountB { get { return Counts?.Sum(a => a.CountB) ?? 0; } }

        /// <summary>
        /// カウンター計数情報のリスト
        /// </summary>
        public List<CountInfo> Counts { get; set; } = new List<CountInfo>();

        /// <summary>
        /// 受信日時
        /// </summary>
        public DateTime Time { get; set; } = DateTime.MinValue;

        /// <summary>
        /// ZoneInfo インスタンスを複製
        /// </summary>
        /// <returns></returns>
        public ZoneInfo Clone()
        {
            // LineNum is copied, and the Line it refers to is looked up again from
            // CounterData.Lines whenever it is read.
            return new ZoneInfo
            {
                UuidArea = UuidArea,
                LineNum = LineNum,
                Name = Name,
                Counts = Counts?.Select(a => a.Clone()).ToList() ?? new List<CountInfo>(),
                Time = Time
            };
        }
    }

    /// <summary>
    /// カウンター計数情報
    /// </summary>
    public class CountInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// 入場・退場総数
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int CountTotal { get { return CountA + CountB; } }

        /// <summary>
        /// 入場数
        /// </summary>
        public int CountA { get; set; }

        /// <summary>
        /// 退場数
        /// </summary>
        public int CountB { get; set; }

        /// <summary>
        /// CountInfo インスタンスを複製
        /// </summary>
        /// <returns></returns>
        public CountInfo Clone()
        {
            // CountTotal is derived, so copying CountA and CountB is enough.
            return new CountInfo
            {
                Name = Name,
                CountA = CountA,
                CountB = CountB
            };
        }
    }

    /// <summary>
    /// 計測装置情報
    /// </summary>
    public static class CounterData
    {
        /// <summary>
        /// MAPファイル名
        /// </summary>
        private const string MapFile = "maps.dat";

        /// <summary>
        /// ラインファイル名
        /// </summary>
        private const string LineFile = "lines.dat";

        /// <summary>
        /// 計数器ファイル名
        /// </summary>
        private const string CounterFile = "counters.dat";

        /// <summary>
        /// MAP情報
        /// </summary>
        public static List<Map> Maps = new List<Map>();

        /// <summary>
        /// ライン情報
        /// </summary>
        public static List<Line> Lines = new List<Line>();

        /// <summary>
        /// 計数情報
        /// </summary>
        public static List<Counter> Counters = new List<Counter>();

        /// <summary>
        /// Counters の排他制御オブジェクト
        /// </summary>
        private static readonly object CountersLock = new object();

        /// <summary>
        /// マップを保存するファイルの読み込み
        /// </summary>
        public static bool LoadMaps()
        {
            try
            {
                // A relative path, so the file is looked for in the current working directory; a
                // missing file keeps the current Maps and still returns true.
                if (System.IO.File.Exists(MapFile))
                {
                    string mapJson = System.IO.File.ReadAllText(MapFile);
                    if (!string.IsNullOrEmpty(mapJson))
                    {
                        // JSON用の一時的なクラスを用意して、Imageオブジェクトを直接保存しないように調整
                        var tempMaps = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MapDto>>(mapJson);
                        // Each DTO becomes a Map with its image decoded, and an entry with no
                        // image data gets a null Img. JSON containing only the literal null yields
                        // a null list, which throws here and is reported as a failure.
                        Maps = tempMaps.Select(dto => new Map
                        {
                            MapNum = dto.Num,
                            Name = dto.Name,
                            Img = Base64ToImage(dto.Base64Image)
                        }).ToList();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and returns false, and Maps keeps its
                // previous value.
                CommonFunc.ShowErrMsgBox(ex);
            }
            return false;
        }

        /// <summary>
        /// マップ情報を保存するファイルに書き込み
        /// </summary>
        public static bool SaveMaps(List<Map> maps)
        {
            try
            {
                // JSON保存用の変換処理
                var dtos = maps.Select(map => new MapDto
                {
                    Num = map.MapNum,
                    Name = map.Name,
                    Base64Image = ImageToBase64(map.Img)
                }).ToList();

                // Images are stored as Base64-encoded PNG inside the JSON, whatever format they
                // were loaded in.
                string mapJson = Newtonsoft.Json.JsonConvert.SerializeObject(dtos, Newtonsoft.Json.Formatting.Indented);
                System.IO.File.WriteAllText(MapFile, mapJson);
                // Assigned only after the write succeeds; the caller's list object itself becomes
                // Maps, so later edits to that list show up in Maps directly.
                Maps = maps;
                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
            return false;
        }

        // JSON保存用の一時クラス
        private class MapDto
        {
            /// <summary>
            /// Num carries Map.MapNum; these property names are the keys that appear in maps.dat.
            /// </summary>
            public UInt32 Num { get; set; }
            public string Name { get; set; }
            public string Base64Image { get; set; }
        }

        private static string ImageToBase64(Image image)
        {
            // A map without an image is saved with a null Base64Image.
            if (image == null) return null;
            using (var ms = new System.IO.MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private static Image Base64ToImage(string base64)
        {
            // Null or empty data gives no image; invalid Base64 throws FormatException, which
            // reaches the catch in LoadMaps.
            if (string.IsNullOrEmpty(base64)) return null;
            // Image は読み込み元のストリームを使い続けるので、ストリームは閉じない
            return Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64String(base64)));
        }


        /// <summary>
        /// ラインを保存するファイルの読み込み
        /// </summary>
        public static bool LoadLines()
        {
            try
            {
                // The missing-file and empty-file rules are the same as in LoadMaps, and the
                // deserialized list replaces Lines directly.
                if (System.IO.File.Exists(LineFile))
                {
                    string lineJson = System.IO.File.ReadAllText(LineFile);
                    if (!string.IsNullOrEmpty(lineJson)) Lines = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Line>>(lineJson);
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
            return false;
        }

        /// <summary>
        /// ライン情報を保存するファイルに書き込み
        /// </summary>
        public static bool SaveLines(List<Line> lines)
        {
            try
            {
                // Every public property and field of Line is written, including Pt1, Pt2 and
                // Points; MapName is excluded by JsonIgnore.
                string lineJson = Newtonsoft.Json.JsonConvert.SerializeObject(lines, Newtonsoft.Json.Formatting.Indented);
                System.IO.File.WriteAllText(LineFile, lineJson);
                // As in SaveMaps, the caller's list becomes Lines only after the write succeeds.
                Lines = lines;
                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
            return false;
        }


        /// <summary>
        /// 指定マップに属するラインを抽出する
        /// </summary>
        /// <param name="mapNum">絞り込みのキーになるマップ番号</param>
        /// <returns></returns>
        public static List<Line> GetLinesInMap(uint mapNum)
        {
            // Lines with MapNum 0 are never returned, so asking for map 0 gives an empty list.
            return Lines.Where(line => line.MapNum > 0 && line.MapNum == mapNum).ToList();
        }

        /// <summary>
        /// マップ順・登録順に並べたラインを取得する
        /// </summary>
        /// <returns></returns>
        public static List<Line> GetSortedLines()
        {
            if (Lines == null || Maps == null) return new List<Line>();

            // Maps each MapNum to its position in Maps; duplicate MapNum values make ToDictionary
            // throw ArgumentException.
            var mapIndex = Maps
                .Select((m, idx) => new { m.MapNum, idx })
                .ToDictionary(x => x.MapNum, x => x.idx);

            // Example: with Maps ordered [5, 2] and Lines [A on map 2, B on map 9, C on map 5, D
            // on map 2], the result is C, A, D, B. Map 5 comes first, then map 2 in list order,
            // and map 9, which is absent from Maps, comes last. Lines with LineNum 0 or MapNum 0
            // are left out.
            return Lines
                .Select((a, idx) => new { Line = a, Index = idx })
                .Where(x => x.Line.LineNum > 0 && x.Line.MapNum!=0)
                .OrderBy(x => mapIndex.ContainsKey(x.Line.MapNum) ? mapIndex[x.Line.MapNum] : int.MaxValue)
                .ThenBy(x => x.Index)
                .Select(x => x.Line)
                .ToList();
        }


        /// <summary>
        /// 計数情報を保存するファイルの読み込み
        /// </summary>
        public static bool LoadCounters()
        {
            try
            {
                // Does not take CountersLock; the whole list is replaced in one assignment.
                if (System.IO.File.Exists(CounterFile))
                {
                    string counterJson = System.IO.File.ReadAllText(CounterFile);
                    if (!string.IsNullOrEmpty(counterJson))
                    {
                        Counters = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Counter>>(counterJson);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex);
            }
            return false;
        }

        /// <summary>
        /// 同じ UuidCount の計数情報があれば中身を入れ替え、無ければ追加して counters.dat に保存する
        /// </summary>
        public static bool UpdateCounters(Counter counter)
        {
            try
            {
                // The lock makes updates and deletions run one after another, each starting from
                // the list the previous one published.
                lock (CountersLock)
                {
                    if (Counters == null)
                    {
                        Counters = new List<Counter>();
                    }

                    // いったん複製のリストで入替えをしてから、成功したら反映させる
                    var list = Counters.Select(c => c.Clone()).ToList();
                    // Matching is by UuidCount only, and only the first match is replaced.
                    int index = list.FindIndex(c => c.UuidCount == counter.UuidCount);
                    if (index >= 0)
                    {
                        // A copy is stored, so later changes the caller makes to counter do not
                        // alter the saved state.
                        list[index] = counter.Clone();
                    }
                    else
                    {
                        list.Add(counter.Clone());
                    }

                    string counterJson = Newtonsoft.Json.JsonConvert.SerializeObject(list, Newtonsoft.Json.Formatting.Indented);
                    // The file is written before Counters is swapped, so if writing or logging
                    // throws, Counters keeps its old contents and false is returned after logging.
                    System.IO.File.WriteAllText(CounterFile, counterJson);

                    // ログを記録する
                    CountLogger.Update(counter);
                    // Publishing the new list is the last step, after both the file and the log
                    // have been updated.
                    Counters = list;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures in this method are only logged, with no message box.
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }

        /// <summary>
        /// 計数情報のエリアを削除して counters.dat に書き戻す
        /// </summary>
        public static bool DeleteCounterZone(string uuidCount, string uuidArea)
        {
            try
            {
                // Having no list at all is reported as failure, while an unknown counter or area
                // below counts as success and writes nothing.
                if (Counters == null) return false;

                lock (CountersLock)
                {
                    var list = Counters.Select(c => c.Clone()).ToList();
                    var counter = list.FirstOrDefault(c => c.UuidCount == uuidCount);
                    if (counter == null) return true;

                    // Only the first zone with the given UuidArea is removed.
                    int zoneIdx = counter.Zones.FindIndex(z => z.UuidArea == uuidArea);
                    if (zoneIdx < 0) return true;

                    counter.Zones.RemoveAt(zoneIdx);

                    // エリアが無くなった計数情報は削除する
                    if (counter.Zones.Count == 0)
                    {
                        // A counter left with no zones is dropped along with its entry in
                        // counters.dat.
                        list.Remove(counter);
                    }

                    string counterJson = Newtonsoft.Json.JsonConvert.SerializeObject(list, Newtonsoft.Json.Formatting.Indented);
                    System.IO.File.WriteAllText(CounterFile, counterJson);
                    Counters = list;
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }

        /// <summary>
        /// 指定したUUIDのラインを取得
        /// </summary>
        /// <param name="uuidCount">カウンター識別子</param>
        /// <param name="uuidArea">エリア識別子</param>
        /// <returns>該当なし: null</returns>
        public static Line GetLineByUuid(string uuidCount, string uuidArea)
        {
            // Both identifiers are required; a null or empty one gives null without searching.
            if (string.IsNullOrEmpty(uuidCount) || string.IsNullOrEmpty(uuidArea)) return null;

            return Lines.FirstOrDefault(a => a.UuidCount == uuidCount && a.UuidArea == uuidArea);
        }

        /// <summary>
        /// 指定したラインインスタンスをライン番号検索で取得する
        /// </summary>
        public static Line GetLineByNum(uint num)
        {
            // num is unsigned, so this test rejects only 0, the default LineNum.
            if (num <= 0) return null;
            return Lines.FirstOrDefault(a => a.LineNum == num);
        }

        /// <summary>
        /// 計数情報
        /// </summary>
        public class CountInfo
        {
            /// <summary>
            /// A flat record distinct from the namespace-level CountInfo, and inside CounterData
            /// this name refers to it; CountTotal here is a stored field, not computed from CountA
            /// and CountB.
            /// </summary>
            public int CountTotal;
            public int CountA;
            public int CountB;
            public DateTime Time = DateTime.MinValue;
            public string NameCounter = "";
            public string UuidCount = "";
            public string NameArea = "";
            public string UuidArea = "";
        }
    }
}
