/*
 * Exercises the CounterData store and Line.IsOpen against both files and static lists.
 * CounterData.Maps, Lines and Counters are static, so each test does one of two things. It either
 * writes them through the Save and Update calls and reads them back with the Load calls, or
 * assigns them directly before querying. The round trip test sets all three lists to null before
 * loading, so only what reached disk can pass its checks. The other tests cover replacing and
 * deleting counters, weekday opening hours, and the order in which lines come back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    public class CounterDataTests : TestBase
    {
        [Fact]
        public void MapsLinesAndCountersFilesRoundTrip()
        {
            Assert.True(CounterData.SaveMaps(new List<Map> { new Map { MapNum = 3, Name = "1F", Img = new Bitmap(40, 30) } }));
            // The OpenLine arguments act as line number, map number, UuidCount and UuidArea, as
            // the sorting test shows: OpenLine(3, 5, "c", "3") is found by GetLineByUuid("c",
            // "3").
            var line = OpenLine(1, 3, "c1", "a1");
            line.Points = new Line.LinePoints(new Point(1, 2), new Point(30, 20));
            Assert.True(CounterData.SaveLines(new List<Line> { line }));
            var counter = new Counter { Kind = LineKind.People, Name = "入口", UuidCount = "c1" };
            counter.Zones.Add(new ZoneInfo { LineNum = 1, UuidArea = "a1", Counts = { new CountInfo { CountA = 4, CountB = 5 } } });
            Assert.True(CounterData.UpdateCounters(counter));

            CounterData.Maps = null;
            CounterData.Lines = null;
            CounterData.Counters = null;
            Assert.True(CounterData.LoadMaps() && CounterData.LoadLines() && CounterData.LoadCounters());

            Assert.Equal(new Size(40, 30), CounterData.Maps.Single().Img.Size);
            // MapName is never set on the line; "1F" can only come from map 3, the map the line
            // was saved with.
            Assert.Equal("1F", CounterData.Lines.Single().MapName);
            Assert.Equal(new Point(30, 20), CounterData.Lines.Single().Pt2);
            // Seven entries, one per weekday, survive the reload; IsOpenFollowsTodaysEntry shows
            // that fewer than seven make IsOpen return false.
            Assert.Equal(7, CounterData.Lines.Single().OpenTimes.Count);
            // CountTotal adds CountA and CountB of the single count: 4 + 5 = 9.
            Assert.Equal(9, CounterData.Counters.Single().CountTotal);
            Assert.Equal("Line1", CounterData.Counters.Single().Zones.Single().LineName);
        }

        [Fact]
        public void UpdateCountersReplacesTheCounterWithTheSameUuid()
        {
            foreach (int a in new[] { 1, 2 })
            {
                var counter = new Counter { UuidCount = "c1" };
                counter.Zones.Add(new ZoneInfo { UuidArea = "a1", Counts = { new CountInfo { CountA = a } } });
                Assert.True(CounterData.UpdateCounters(counter));
                // 保存後に呼び出し元を変えても保存された値は変わらない
                counter.Zones.Clear();
            }
            // A value of 2 rather than 3, with a single counter, shows that the second update
            // replaced the first instead of adding to it. It also shows that the Zones.Clear after
            // each update did not empty the stored copy.
            Assert.Equal(2, CounterData.Counters.Single().CountA);
        }

        [Fact]
        public void DeleteCounterZoneRemovesTheZoneAndThenTheEmptyCounter()
        {
            var counter = new Counter { UuidCount = "c1" };
            counter.Zones.Add(new ZoneInfo { UuidArea = "a1" });
            counter.Zones.Add(new ZoneInfo { UuidArea = "a2" });
            CounterData.UpdateCounters(counter);

            Assert.True(CounterData.DeleteCounterZone("c1", "a1"));
            Assert.Equal("a2", CounterData.Counters.Single().Zones.Single().UuidArea);
            // An area that is not in the counter still returns true and changes nothing.
            Assert.True(CounterData.DeleteCounterZone("c1", "unknown"));
            // Removing the last zone removes the whole counter, and the reload below shows that
            // the removal was written to the file.
            Assert.True(CounterData.DeleteCounterZone("c1", "a2"));
            Assert.Empty(CounterData.Counters);
            CounterData.LoadCounters();
            Assert.Empty(CounterData.Counters);
        }

        [Fact]
        public void IsOpenFollowsTodaysEntry()
        {
            // 2026-12-14 は月曜日
            var monday = new DateTime(2026, 12, 14);
            var line = OpenLine(1, 1, "c", "a");
            // Index 0 is Monday here. Entry 0 runs from 9:00 to 18:00, entry 1 (Tuesday) runs past
            // midnight from 22:00 to 6:00, and entry 2 (Wednesday) has both Closed and FullOpen
            // set.
            line.OpenTimes[0] = new OpenTime { TmStart = DateTime.MinValue.AddHours(9), TmEnd = DateTime.MinValue.AddHours(18) };
            line.OpenTimes[1] = new OpenTime { TmStart = DateTime.MinValue.AddHours(22), TmEnd = DateTime.MinValue.AddHours(6) };
            line.OpenTimes[2] = new OpenTime { Closed = true, FullOpen = true };

            // The start is inclusive and the end exclusive, so 9:00 is open and 18:00 is closed.
            // The overnight entry covers both ends of its own day, so Tuesday 23:00 and Tuesday
            // 5:00 are open but Tuesday 12:00 is not. Closed wins over FullOpen on Wednesday.
            // Sunday 3:00 is open from the entry that OpenLine left untouched.
            var cases = new (DateTime time, bool open)[]
            {
                (monday.AddHours(9), true), (monday.AddHours(18), false), (monday.AddHours(8.9), false),
                (monday.AddDays(1).AddHours(23), true), (monday.AddDays(1).AddHours(5), true), (monday.AddDays(1).AddHours(12), false),
                (monday.AddDays(2).AddHours(12), false), (monday.AddDays(6).AddHours(3), true),
            };
            foreach (var c in cases)
            {
                CommonFunc.SetTmBase(c.time);
                Assert.True(c.open == line.IsOpen(), c.time.ToString());
            }

            // The base time is still the Sunday case; with six entries, or with no list at all,
            // IsOpen returns false instead of failing.
            line.OpenTimes.RemoveAt(6);
            Assert.False(line.IsOpen());
            line.OpenTimes = null;
            Assert.False(line.IsOpen());
        }

        [Fact]
        public void SortedLinesFollowMapOrderThenRegistration()
        {
            CounterData.Maps = new List<Map> { new Map { MapNum = 5 }, new Map { MapNum = 2 } };
            CounterData.Lines = new List<Line>
            {
                OpenLine(1, 2, "c", "1"), OpenLine(2, 9, "c", "2"), OpenLine(3, 5, "c", "3"),
                OpenLine(0, 5, "c", "4"), OpenLine(4, 0, "c", "5"), OpenLine(5, 2, "c", "6"),
            };
            Assert.Equal(new uint[] { 3, 1, 5, 2 }, CounterData.GetSortedLines().Select(a => a.LineNum));
            Assert.Equal(new uint[] { 1, 5 }, CounterData.GetLinesInMap(2).Select(a => a.LineNum));
            Assert.Empty(CounterData.GetLinesInMap(0));
            Assert.Equal(3u, CounterData.GetLineByUuid("c", "3").LineNum);
            Assert.Null(CounterData.GetLineByUuid("c", ""));
        }
    }
}
