/*
 * Wraps HTTP GET calls to an AIBox device's REST API and maps the JSON replies onto the nested
 * data classes declared here. InitClient must succeed first: it builds the base URL, one shared
 * handler carrying optional Digest credentials, and four HttpClients with different timeouts. Each
 * Get method returns status 0 and a null or default value while its client is still null.
 * Otherwise it sends one GET, keeps the status code, deserializes only on 200 and logs any other
 * code. Timeouts and other exceptions are logged and swallowed, so callers decide from the
 * returned code, which stays 0 when no response arrived.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Drawing;

using Newtonsoft.Json;

namespace AIBoxLineCountViewer;

/// <summary>
/// AIBox の各種 API を呼び出すクラス
/// </summary>
public class APIFunc
{
    /// <summary>
    /// Reply of /api/system/info/; every field is a nullable string, so even num_ch must be parsed
    /// by the caller before use as a number.
    /// </summary>
    public class SystemInfo
    {
        public string? swver { get; set; }
        public string? uptime { get; set; }
        public string? model { get; set; }
        public string? num_ch { get; set; }
        public string? mac { get; set; }
    }

    public class DateTimeInfo
    {
        public string? datetime { get; set; }
    }

    /// <summary>
    /// One element of the JSON array returned by /api/source/videos/; all values are kept as
    /// strings except apps, which is a string list.
    /// </summary>
    public class VideoSource
    {
        public string? no { get; set; }
        public string? name { get; set; }
        public string? url { get; set; }
        public string? auth_required { get; set; }
        public string? username { get; set; }
        public string? password { get; set; }
        public string? transport { get; set; }
        public string? over_port { get; set; }
        public string? speaker { get; set; }
        public string? buffering_ms { get; set; }
        public string? format { get; set; }
        public List<string>? apps { get; set; }
        public string? state { get; set; }
    }

    /// <summary>
    /// Realtime people count for one source; zones maps a string key to per-zone data whose value
    /// may itself be null.
    /// </summary>
    public class PeopleCount
    {
        public string? name { get; set; }
        public string? uuid { get; set; }
        public string? datetime { get; set; }
        public long timestamp { get; set; }
        public PeopleCountCounts? counts { get; set; }
        public Dictionary<string, PeopleCountZones?>? zones { get; set; }
    }

    /// <summary>
    /// Non-nullable ints, so a field missing from the JSON reads as 0 rather than null.
    /// </summary>
    public class PeopleCountCounts
    {
        public int a { get; set; }
        public int b { get; set; }
        public int counts { get; set; }
    }

    /// <summary>
    /// Nullable ints, so a zone that omits a or b can be told apart from one that reports 0.
    /// </summary>
    public class PeopleCountZones
    {
        public int? a { get; set; }
        public string? a_name { get; set; }
        public int? b { get; set; }
        public string? b_name { get; set; }
        public string? name { get; set; }
    }

    /// <summary>
    /// Same shape as PeopleCount, but kept as separate types for the vehicle counting endpoint.
    /// </summary>
    public class VehicleCount
    {
        public string? name { get; set; }
        public string? uuid { get; set; }
        public string? datetime { get; set; }
        public long timestamp { get; set; }
        public VehicleCountCounts? counts { get; set; }
        public Dictionary<string, VehicleCountZones?>? zones { get; set; }
    }

    public class VehicleCountCounts
    {
        public int a { get; set; }
        public int b { get; set; }
        public int counts { get; set; }
    }

    public class VehicleCountZones
    {
        public int? a { get; set; }
        public string? a_name { get; set; }
        public int? b { get; set; }
        public string? b_name { get; set; }
        public string? name { get; set; }
    }

    /// <summary>
    /// Realtime gender count; totals sit in counts, and each zone splits its counts by gender and
    /// then into a and b.
    /// </summary>
    public class GenderCount
    {
        public string? name { get; set; }
        public string? uuid { get; set; }
        public string? datetime { get; set; }
        public long timestamp { get; set; }
        public GenderCountCounts? counts { get; set; }
        public Dictionary<string, GenderCountZones?>? zones { get; set; }
    }

    public class GenderCountCounts
    {
        public int man { get; set; }    //男性数
        public int woman { get; set; }  //女性数
        public int total { get; set; }  //通過数
    }

    public class GenderCountZones
    {
        public string? name { get; set; }
        public GenderCountZonesCounts? counts { get; set; }
    }

    public class GenderCountZonesCounts
    {
        public GenderCountZonesCountsDir? man { get; set; }
        public GenderCountZonesCountsDir? woman { get; set; }
    }

    public class GenderCountZonesCountsDir
    {
        public int a { get; set; }
        public int b { get; set; }
    }

    /// <summary>
    /// Realtime count by vehicle type; totals and each zone's counts carry one value per type, and
    /// zones split each type into a and b.
    /// </summary>
    public class VehicleTypeCount
    {
        public string? name { get; set; }
        public string? uuid { get; set; }
        public string? datetime { get; set; }
        public long timestamp { get; set; }
        public VehicleTypeCountCounts? counts { get; set; }
        public Dictionary<string, VehicleTypeCountZones?>? zones { get; set; }
    }

    public class VehicleTypeCountCounts
    {
        public int Car { get; set; }
        public int Bike { get; set; }
        public int Bus { get; set; }
        public int Truck { get; set; }
        public int Motorbike { get; set; }
    }

    public class VehicleTypeCountZones
    {
        public string? name { get; set; }
        public VehicleTypeCountZonesCounts? counts { get; set; }
    }

    public class VehicleTypeCountZonesCounts
    {
        public VehicleTypeCountZonesCountsDir? Car { get; set; }
        public VehicleTypeCountZonesCountsDir? Bike { get; set; }
        public VehicleTypeCountZonesCountsDir? Bus { get; set; }
        public VehicleTypeCountZonesCountsDir? Truck { get; set; }
        public VehicleTypeCountZonesCountsDir? Motorbike { get; set; }
    }

    public class VehicleTypeCountZonesCountsDir
    {
        public int a { get; set; }
        public int b { get; set; }
    }

    private string? AIBoxUrl;
    /// <summary>
    /// Shared by all four clients below, which are built with disposeHandler false, so it outlives
    /// any one client and InitClient disposes it on its own.
    /// </summary>
    private HttpClientHandler? ClientHnd;
    /// <summary>
    /// 10 second timeout; used by GetSystemInfo and GetVideoSources.
    /// </summary>
    private HttpClient? ClientSys;
    /// <summary>
    /// 3 second timeout; used only by GetDateTime.
    /// </summary>
    private HttpClient? ClientTime;
    /// <summary>
    /// 5 second timeout; used by both the image list request and the image download.
    /// </summary>
    private HttpClient? ClientSnapshots;
    /// <summary>
    /// 3 second timeout; shared by the four realtime count requests.
    /// </summary>
    private HttpClient? ClientGetCount;

    /// <summary>
    /// アプリ設定の接続先で HTTP クライアントを初期化
    /// </summary>
    /// <returns>成功時 true</returns>
    public bool InitClient()
    {
        // Delegates to the overload, passing the connection values stored in AplSet.Xd.AIBox.
        return InitClient(AplSet.Xd.AIBox.IP, AplSet.Xd.AIBox.Port, AplSet.Xd.AIBox.Https, AplSet.Xd.AIBox.User, AplSet.Xd.AIBox.Pass);
    }

    /// <summary>
    /// 指定の接続先で HTTP クライアントを初期化
    /// </summary>
    /// <returns>成功時 true</returns>
    public bool InitClient(string ip, int port, bool https, string user, string pass)
    {
        // An empty IP returns false before anything is disposed, so clients from an earlier
        // successful call stay usable.
        if (string.IsNullOrEmpty(ip))
        {
            return false;
        }

        try
        {
            // Clients are disposed before the handler they share; the null-conditional calls make
            // the first call, when nothing exists yet, a no-op.
            this.ClientSys?.Dispose();
            this.ClientTime?.Dispose();
            this.ClientSnapshots?.Dispose();
            this.ClientGetCount?.Dispose();
            this.ClientHnd?.Dispose();

            this.AIBoxUrl = $"{(https ? "https" : "http")}://{ip}:{port}";

            // A credential is registered only when both user and pass are non-empty. It is keyed
            // to the "/api/" prefix with the Digest scheme, so only request URLs under that prefix
            // can answer a Digest challenge. The "/snapshots/" path used by GetSnapshots gets no
            // credential from this cache.
            var credentials = new CredentialCache();
            if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(pass))
            {
                credentials.Add(new Uri(this.AIBoxUrl + "/api/"), "Digest", new NetworkCredential(user, pass));
            }

            this.ClientHnd = new HttpClientHandler
            {
                Credentials = credentials,
            };

            // false keeps the shared handler alive when this client is disposed; the other three
            // clients repeat this pattern with their own timeouts.
            this.ClientSys = new HttpClient(this.ClientHnd, false);
            this.ClientSys.DefaultRequestHeaders.Add("User-Agent", "API Client");
            // When a timeout expires, SendAsync throws TaskCanceledException, which the Get
            // methods catch and log as a timeout.
            this.ClientSys.Timeout = TimeSpan.FromSeconds(10);

            this.ClientTime = new HttpClient(this.ClientHnd, false);
            this.ClientTime.DefaultRequestHeaders.Add("User-Agent", "API Client");
            this.ClientTime.Timeout = TimeSpan.FromSeconds(3);

            this.ClientSnapshots = new HttpClient(this.ClientHnd, false);
            this.ClientSnapshots.DefaultRequestHeaders.Add("User-Agent", "API Client");
            this.ClientSnapshots.Timeout = TimeSpan.FromSeconds(5);

            this.ClientGetCount = new HttpClient(this.ClientHnd, false);
            this.ClientGetCount.DefaultRequestHeaders.Add("User-Agent", "API Client");
            this.ClientGetCount.Timeout = TimeSpan.FromSeconds(3);
        }
        catch (Exception err)
        {
            // Any failure while building the clients is logged and reported as false.
            CommonFunc.ErrLogWrite(err);
            return false;
        }

        return true;
    }

    /// <summary>
    /// システム情報の取得
    /// </summary>
    /// <returns>システム情報</returns>
    public async Task<(HttpStatusCode code, SystemInfo info)> GetSystemInfo()
    {
        // 0 is not a real HTTP status; it tells the caller that no response was received.
        HttpStatusCode code = 0;
        SystemInfo? info = null;
        try
        {
            if (this.ClientSys == null)
            {
                // Returns before any request while InitClient has not yet succeeded.
                return (0, null!);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            request.RequestUri = new Uri(this.AIBoxUrl + "/api/system/info/");

            using var response = await this.ClientSys.SendAsync(request);
            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                // Parsed only on 200; any other status leaves info null.
                info = JsonConvert.DeserializeObject<SystemInfo>(await response.Content.ReadAsStringAsync())!;
            }
            else
            {
                SystemLog.WriteError($"API GetSystemInfo failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError("API GetSystemInfo timeout.");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetSystemInfo Error. ex.Message={err.Message}");
        }

        // info is null unless a 200 reply was parsed, so callers must check code before using it.
        return (code, info!);
    }

    /// <summary>
    /// システム時刻の取得
    /// </summary>
    /// <returns>システム時刻</returns>
    public async Task<(HttpStatusCode code, DateTime dateTime)> GetDateTime()
    {
        HttpStatusCode code = 0;
        // Stays DateTime.MinValue unless a 200 reply carries a parseable datetime string.
        DateTime dt = DateTime.MinValue;
        try
        {
            if (this.ClientTime == null)
            {
                return (0, dt);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            request.RequestUri = new Uri(this.AIBoxUrl + "/api/datetime/datetime/");

            using var response = await this.ClientTime.SendAsync(request);
            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                var info = JsonConvert.DeserializeObject<DateTimeInfo>(await response.Content.ReadAsStringAsync())!;
                // TryParse uses the current culture and sets dt to DateTime.MinValue on failure,
                // so a 200 code can come with MinValue, which callers have to check.
                DateTime.TryParse(info.datetime, out dt);
            }
            else
            {
                SystemLog.WriteError($"API GetDateTime failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError("API GetDateTime timeout.");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetDateTime Error. ex.Message={err.Message}");
        }

        return (code, dt);
    }

    /// <summary>
    /// スナップショット画像リストの取得
    /// </summary>
    /// <returns>スナップショット画像リスト</returns>
    public async Task<(HttpStatusCode code, string[] images)> GetSnapshotImages()
    {
        // This null check runs before the try, and here images comes back as null rather than an
        // empty array.
        if (this.ClientSnapshots == null)
        {
            return (0, null!);
        }

        HttpStatusCode code = 0;
        // Starts empty, so timeouts, errors and non-200 replies return an empty array rather than
        // null.
        string[] images = Array.Empty<string>();
        try
        {
            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            request.RequestUri = new Uri(this.AIBoxUrl + "/api/snapshot/image_list/");

            using var response = await this.ClientSnapshots.SendAsync(request);

            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                // The body is handled as plain text and split on commas, not parsed as JSON.
                string html = await response.Content.ReadAsStringAsync();
                // Example: ["a.jpg", "b.jpg"] followed by a newline loses its quotes, then its
                // brackets and newline, and splits into "a.jpg" and "b.jpg"; the space after a
                // comma is trimmed. An empty list [] yields an empty array.
                images = Array.ConvertAll(html.Replace("\"", "").Trim(['[', ']', '\n', ' ']).Split([','], StringSplitOptions.RemoveEmptyEntries), s => s.Trim());
            }
            else
            {
                SystemLog.WriteError($"API GetSnapshotImages failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError("API GetSnapshotImages timeout.");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetSnapshotImages Error. ex.Message={err.Message}");
        }

        return (code, images!);
    }

    /// <summary>
    /// スナップショット画像の取得
    /// </summary>
    /// <returns>スナップショット画像</returns>
    public async Task<(HttpStatusCode code, Bitmap? image)> GetSnapshots(string file)
    {
        // Each call downloads one file, named by file, from the snapshot area.
        HttpStatusCode code = 0;
        Bitmap? bmp = null;
        try
        {
            if (this.ClientSnapshots == null)
            {
                return (0, null);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            // file, such as a name from GetSnapshotImages, is appended directly after
            // "/snapshots/", which lies outside the "/api/" prefix.
            request.RequestUri = new Uri(this.AIBoxUrl + "/snapshots/" + file);

            using var response = await this.ClientSnapshots.SendAsync(request);
            code = response.StatusCode;
            // If the body is not a decodable image, the Bitmap constructor throws and the general
            // catch logs it, so image is null while code still reads OK.
            if (code == HttpStatusCode.OK)
            {
                // The caller owns the returned Bitmap and is responsible for disposing it.
                // Bitmap は読み込み元のストリームを使い続けるので、応答とは別のメモリ上に置いて閉じない
                bmp = new Bitmap(new System.IO.MemoryStream(await response.Content.ReadAsByteArrayAsync()));
            }
            else
            {
                SystemLog.WriteError($"API GetSnapshots failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError("API GetSnapshots timeout.");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetSnapshots Error. ex.Message={err.Message}");
        }

        return (code, bmp!);
    }

    /// <summary>
    /// 動画ソース情報の取得
    /// </summary>
    /// <returns>動画ソース情報</returns>
    public async Task<(HttpStatusCode code, List<VideoSource>? sources)> GetVideoSources()
    {
        // Uses ClientSys, so this call gets the 10 second timeout.
        HttpStatusCode code = 0;
        List<VideoSource>? sources = null;
        try
        {
            if (this.ClientSys == null)
            {
                return (0, null);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            request.RequestUri = new Uri(this.AIBoxUrl + "/api/source/videos/");

            using var response = await this.ClientSys.SendAsync(request);
            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                // The reply is a JSON array; a literal null body yields a null list even with a
                // 200 code.
                sources = JsonConvert.DeserializeObject<List<VideoSource>>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                SystemLog.WriteError($"API GetVideoSources failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError("API GetVideoSources timeout.");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetVideoSources Error. ex.Message={err.Message}");
        }

        return (code, sources);
    }

    /// <summary>
    /// リアルタイム人数カウント情報の取得
    /// </summary>
    /// <param name="uuid">ソースUUID</param>
    /// <returns>リアルタイム人数カウント情報</returns>
    public async Task<(HttpStatusCode code, PeopleCount? status)> GetPeopleCount(string uuid)
    {
        // The four count methods share this pattern and the 3 second ClientGetCount timeout; they
        // differ only in endpoint and result type.
        HttpStatusCode code = 0;
        PeopleCount? info = null;
        try
        {
            if (this.ClientGetCount == null)
            {
                return (0, null);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            // uuid is inserted into the path as given; an empty uuid produces
            // ".../data//realtime/".
            request.RequestUri = new Uri(this.AIBoxUrl + $"/api/apps/people_counting/data/{uuid}/realtime/");

            using var response = await this.ClientGetCount.SendAsync(request);
            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                info = JsonConvert.DeserializeObject<PeopleCount>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                SystemLog.WriteError($"API GetPeopleCount failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            // Only the timeout message records the uuid; the other log lines in this method do
            // not.
            SystemLog.WriteError($"API GetPeopleCount timeout. UUID:{uuid}");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetPeopleCount Error. ex.Message={err.Message}");
        }

        return (code, info);
    }

    /// <summary>
    /// リアルタイム車両カウント情報の取得
    /// </summary>
    /// <param name="uuid">ソースUUID</param>
    /// <returns>リアルタイム車両カウント情報</returns>
    public async Task<(HttpStatusCode code, VehicleCount? status)> GetVehicleCount(string uuid)
    {
        HttpStatusCode code = 0;
        VehicleCount? info = null;
        try
        {
            if (this.ClientGetCount == null)
            {
                return (0, null);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            // Same request pattern as GetPeopleCount, aimed at the vehicle_counting endpoint.
            request.RequestUri = new Uri(this.AIBoxUrl + $"/api/apps/vehicle_counting/data/{uuid}/realtime/");

            using var response = await this.ClientGetCount.SendAsync(request);
            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                info = JsonConvert.DeserializeObject<VehicleCount>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                SystemLog.WriteError($"API GetVehicleCount failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError($"API GetVehicleCount timeout. UUID:{uuid}");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetVehicleCount Error. ex.Message={err.Message}");
        }

        return (code, info);
    }

    /// <summary>
    /// リアルタイム性別カウント情報の取得
    /// </summary>
    /// <param name="uuid">ソースUUID</param>
    /// <returns>リアルタイム性別カウント情報</returns>
    public async Task<(HttpStatusCode code, GenderCount? status)> GetGenderCount(string uuid)
    {
        HttpStatusCode code = 0;
        GenderCount? info = null;
        try
        {
            if (this.ClientGetCount == null)
            {
                return (0, null);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            // The gender data sits under visit_advanced/gender rather than directly under apps.
            request.RequestUri = new Uri(this.AIBoxUrl + $"/api/apps/visit_advanced/gender/data/{uuid}/realtime/");

            using var response = await this.ClientGetCount.SendAsync(request);
            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                info = JsonConvert.DeserializeObject<GenderCount>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                SystemLog.WriteError($"API GetGenderCount failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError($"API GetGenderCount timeout. UUID:{uuid}");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetGenderCount Error. ex.Message={err.Message}");
        }

        return (code, info);
    }

    /// <summary>
    /// リアルタイム車種別カウント情報の取得
    /// </summary>
    /// <param name="uuid">ソースUUID</param>
    /// <returns>リアルタイム車種別カウント情報</returns>
    public async Task<(HttpStatusCode code, VehicleTypeCount? status)> GetVehicleTypeCount(string uuid)
    {
        HttpStatusCode code = 0;
        VehicleTypeCount? info = null;
        try
        {
            if (this.ClientGetCount == null)
            {
                return (0, null);
            }

            using var request = new HttpRequestMessage();
            request.Method = HttpMethod.Get;
            // The vt_counting endpoint returns counts per vehicle type, mapped onto
            // VehicleTypeCount.
            request.RequestUri = new Uri(this.AIBoxUrl + $"/api/apps/vt_counting/data/{uuid}/realtime/");

            using var response = await this.ClientGetCount.SendAsync(request);
            code = response.StatusCode;
            if (code == HttpStatusCode.OK)
            {
                info = JsonConvert.DeserializeObject<VehicleTypeCount>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                SystemLog.WriteError($"API GetVehicleTypeCount failed. code={code}");
            }
        }
        catch (TaskCanceledException)
        {
            SystemLog.WriteError($"API GetVehicleTypeCount timeout. UUID:{uuid}");
        }
        catch (Exception err)
        {
            SystemLog.WriteError($"API GetVehicleTypeCount Error. ex.Message={err.Message}");
        }

        // info is null unless a 200 reply was parsed.
        return (code, info);
    }
}
