/*
 * Calls each APIFunc endpoint against the HTTP server of the shared StandIn fixture and checks the
 * decoded results. The endpoints are system info, the box clock, video sources and snapshots, and
 * four kinds of count status keyed by UUID. The collection attribute makes xUnit give the classes
 * in the StandIn collection one shared fixture instance and keeps them from running in parallel.
 * Every call goes through Ui.Sync. A connection that fails or was never set up must surface as
 * status code 0, not as an exception.
 */
using System.Linq;
using System.Net;
using Xunit;

namespace AIBoxLineCountViewer.Tests
{
    [Collection("StandIn")]
    public class ApiTests
    {
        private readonly StandIn Box;
        private readonly APIFunc Api = new APIFunc();

        public ApiTests(StandIn box)
        {
            Box = box;
            // The client points at the fixture's HttpPort on loopback, and InitClient must succeed
            // before any test body runs.
            Assert.True(Api.InitClient("127.0.0.1", StandIn.HttpPort, false, "", ""));
        }

        [Fact]
        public void SystemInfoPassesTheModelCheck()
        {
            var (code, info) = Ui.Sync(() => Api.GetSystemInfo());
            Assert.Equal(HttpStatusCode.OK, code);
            // The reported model must pass CommonFunc.AIBoxValidate and be classed as not
            // 4-channel, which agrees with num_ch being the string "8".
            Assert.True(CommonFunc.AIBoxValidate(info.model, out bool is4ch));
            Assert.False(is4ch);
            Assert.Equal("8", info.num_ch);
            Assert.Equal("00:1A:2B:3C:4D:5E", info.mac);
        }

        [Fact]
        public void DateTimeIsTheBoxClock()
        {
            var (code, time) = Ui.Sync(() => Api.GetDateTime());
            Assert.Equal(HttpStatusCode.OK, code);
            // The parsed box time must lie within two seconds of the local clock in either
            // direction.
            Assert.InRange((System.DateTime.Now - time).TotalSeconds, -2, 2);
        }

        [Fact]
        public void VideoSourcesAndSnapshots()
        {
            var (code, sources) = Ui.Sync(() => Api.GetVideoSources());
            Assert.Equal(HttpStatusCode.OK, code);
            Assert.Equal(8, sources.Count);
            // Six of the eight channels report a non-empty state, matching the six image names
            // below. The last two list entries are the literal string "null".
            Assert.Equal(6, sources.Count(s => !string.IsNullOrEmpty(s.state)));

            var (listCode, images) = Ui.Sync(() => Api.GetSnapshotImages());
            Assert.Equal(HttpStatusCode.OK, listCode);
            Assert.Equal(new[] { "ch1.png", "ch2.png", "ch3.png", "ch4.png", "ch5.png", "ch6.png", "null", "null" }, images);

            // images[1] is "ch2.png", and its picture must decode 320 pixels wide. ch7, whose list
            // entry is "null", must give 404.
            var (picCode, picture) = Ui.Sync(() => Api.GetSnapshots(images[1]));
            Assert.Equal(HttpStatusCode.OK, picCode);
            Assert.Equal(320, picture.Width);
            Assert.Equal(HttpStatusCode.NotFound, Ui.Sync(() => Api.GetSnapshots("ch7.png")).code);
        }

        [Fact]
        public void EachCountKind()
        {
            // The UUID prefixes 1111, 2222, 3333 and 4444 select people, vehicle, gender and
            // vehicle-type counts in turn. Zone results are keyed by the area UUID.
            var people = Ui.Sync(() => Api.GetPeopleCount("11111111-0000-0000-0000-000000000001"));
            Assert.Equal(HttpStatusCode.OK, people.code);
            Assert.Equal(24, people.status.counts.counts);
            Assert.Equal(12, people.status.zones["11111111-aaaa-0000-0000-000000000001"].a);

            var vehicle = Ui.Sync(() => Api.GetVehicleCount("22222222-0000-0000-0000-000000000001"));
            Assert.Equal(5, vehicle.status.counts.a);
            Assert.Equal(4, vehicle.status.zones["22222222-aaaa-0000-0000-000000000002"].b);

            var gender = Ui.Sync(() => Api.GetGenderCount("33333333-0000-0000-0000-000000000001"));
            Assert.Equal(43, gender.status.counts.total);
            Assert.Equal(9, gender.status.zones["33333333-aaaa-0000-0000-000000000001"].counts.woman.b);

            var types = Ui.Sync(() => Api.GetVehicleTypeCount("44444444-0000-0000-0000-000000000001"));
            Assert.Equal(38, types.status.counts.Car);
            Assert.Equal(5, types.status.zones["44444444-aaaa-0000-0000-000000000002"].counts.Truck.b);

            // 種類の違う UUID、未知の UUID は 404
            var wrongKind = Ui.Sync(() => Api.GetVehicleCount("11111111-0000-0000-0000-000000000001"));
            Assert.Equal(HttpStatusCode.NotFound, wrongKind.code);
            // A 404 leaves status null rather than an empty object.
            Assert.Null(wrongKind.status);
        }

        [Fact]
        public void NoAnswerGivesCodeZeroAndNoClientGivesCodeZero()
        {
            var closed = new APIFunc();
            // InitClient succeeds even though nothing is expected to answer on port 1. Only the
            // later calls fail, and they report code 0.
            Assert.True(closed.InitClient("127.0.0.1", 1, false, "", ""));
            Assert.Equal((HttpStatusCode)0, Ui.Sync(() => closed.GetSystemInfo()).code);
            Assert.Equal((HttpStatusCode)0, Ui.Sync(() => closed.GetPeopleCount("x")).code);

            var none = new APIFunc();
            // An empty host makes InitClient fail. Calls on that client still return code 0, and
            // the snapshot list comes back null.
            Assert.False(none.InitClient("", 8080, false, "", ""));
            Assert.Equal((HttpStatusCode)0, Ui.Sync(() => none.GetDateTime()).code);
            Assert.Null(Ui.Sync(() => none.GetSnapshotImages()).images);
        }
    }
}
