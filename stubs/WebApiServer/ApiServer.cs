// Replacement of the web-API server, written for this build: an HttpListener server on 127.0.0.1 that serves
// exactly the routes of ControllerSubModule's Refit interfaces (IControllerApi, ISeltezoApi, IMacsApi) from an ApiStore. Sign-ins
// check the stored passwords and issue tokens, Bearer tokens are checked, answers come from the store and updates
// change it. Bodies are ControllerSubModule's own models, (de)serialized with System.Text.Json web defaults (as Refit's client does).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Macs;
using ControllerSubModule.Models.Seltezo;

namespace WebApiServer
{
    /// <summary>The web-API server. Port 0 picks a free port; BaseUrl is known after Start().</summary>
    public sealed class ApiServer : IDisposable
    {
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions(JsonSerializerDefaults.Web)
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
        };

        readonly int _requestedPort;
        HttpListener _listener;
        Task _loop;

        public ApiServer(ApiStore store = null, int port = 0)
        {
            Store = store ?? new ApiStore();
            _requestedPort = port;
        }

        public ApiStore Store { get; }
        public int Port { get; private set; }
        public string BaseUrl => $"http://127.0.0.1:{Port}";
        public bool IsRunning => _listener?.IsListening == true;

        public void Start()
        {
            if (IsRunning) return;
            for (int attempt = 0; ; attempt++)
            {
                Port = _requestedPort != 0 ? _requestedPort : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
                try { listener.Start(); _listener = listener; break; }
                catch (HttpListenerException) when (_requestedPort == 0 && attempt < 10) { listener.Close(); }
            }
            var l = _listener;
            _loop = Task.Run(async () =>
            {
                while (l.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await l.GetContextAsync().ConfigureAwait(false); }
                    catch (Exception) { break; }
                    _ = Task.Run(() => HandleAsync(ctx));
                }
            });
        }

        public void Stop()
        {
            var l = _listener;
            _listener = null;
            if (l == null) return;
            try { l.Stop(); l.Close(); } catch (ObjectDisposedException) { }
            try { _loop?.Wait(TimeSpan.FromSeconds(5)); } catch (AggregateException) { }
        }

        public void Dispose() => Stop();

        static int FreePort()
        {
            var t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int p = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            return p;
        }

        async Task HandleAsync(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var entry = new RequestLogEntry { TimeUtc = DateTime.UtcNow, Method = req.HttpMethod, Path = req.Url.AbsolutePath, Authorization = req.Headers["Authorization"] };
            int code;
            object result;
            try
            {
                byte[] body;
                using (var ms = new MemoryStream()) { await req.InputStream.CopyToAsync(ms).ConfigureAwait(false); body = ms.ToArray(); }
                bool multipart = req.ContentType?.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) == true;
                entry.Body = multipart ? $"<multipart {body.Length} bytes>" : Encoding.UTF8.GetString(body);
                lock (Store) (code, result) = Route(req.HttpMethod, entry.Path, entry.Authorization, req.ContentType, body);
            }
            catch (JsonException) { (code, result) = (400, Fail<WebApiData>(ErrorCodes.RequestError)); }
            catch (Exception e) { (code, result) = (500, new { status = false, error = (int)ErrorCodes.RequestError, message = e.Message }); }
            entry.StatusCode = code;
            lock (Store) Store.RequestLog.Add(entry);
            try
            {
                var bytes = result == null ? Array.Empty<byte>() : JsonSerializer.SerializeToUtf8Bytes(result, result.GetType(), Json);
                ctx.Response.StatusCode = code;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                await ctx.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                ctx.Response.Close();
            }
            catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
        }

        static T Fail<T>(ErrorCodes error) where T : WebApiData, new() => new T { Status = false, Error = error };
        static T Read<T>(byte[] body) => body.Length == 0 ? default : JsonSerializer.Deserialize<T>(body, Json);
        static string BearerToken(string header) =>
            header != null && header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;

        (int, object) Route(string method, string path, string auth, string contentType, byte[] body)
        {
            var s = Store;
            var token = BearerToken(auth);
            UserAccount user = token != null && s.UserTokens.TryGetValue(token, out var u) ? u : null;
            ViKeyRecord vkey = token != null && s.ViKeyTokens.TryGetValue(token, out var v) ? v : null;
            var unauthorized = (401, (object)Fail<WebApiData>(ErrorCodes.RequestError));
            string route = method.ToUpperInvariant() + " " + path.TrimEnd('/');

            // ---- IControllerApi: accounts ----
            if (route == "POST /api/singin")
            {
                var m = Read<UserLoginRequest>(body);
                var acc = s.FindUser(m?.Email);
                if (acc == null) return (200, Fail<WebApiData<UserResponse>>(ErrorCodes.WrongEmail));
                if (acc.Password != m.Password) return (200, Fail<WebApiData<UserResponse>>(ErrorCodes.WrongPassword));
                var t = s.NewToken();
                s.UserTokens[t] = acc;
                return (200, new WebApiData<UserResponse> { Status = true, Data = UserAnswer(acc, t) });
            }
            if (route == "POST /api/singup")
            {
                // RegisterModel carries no members in ControllerSubModule, so the fields are read from the raw JSON.
                var doc = body.Length == 0 ? default : JsonDocument.Parse(body).RootElement;
                string Field(string n) => doc.ValueKind == JsonValueKind.Object && doc.TryGetProperty(n, out var p) && p.ValueKind == JsonValueKind.String ? p.GetString() : null;
                string email = Field("email"), password = Field("password");
                if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password)) return (200, Fail<WebApiData<UserResponse>>(ErrorCodes.RequestError));
                if (s.FindUser(email) != null) return (200, Fail<WebApiData<UserResponse>>(ErrorCodes.EmailAlreadyInUse));
                var acc = new UserAccount { UserId = s.Users.Select(x => x.UserId).DefaultIfEmpty(0).Max() + 1, Email = email, Password = password, Name = Field("name"), Phone = Field("phone") };
                s.Users.Add(acc);
                var t = s.NewToken();
                s.UserTokens[t] = acc;
                return (200, new WebApiData<UserResponse> { Status = true, Data = UserAnswer(acc, t) });
            }
            if (route == "POST /api/send-code")
            {
                var m = Read<EmailRequest>(body);
                if (string.IsNullOrWhiteSpace(m?.Email) || !m.Email.Contains('@')) return (200, Fail<WebApiData<SendCodeModel>>(ErrorCodes.EmailSendError));
                var code = Random.Shared.Next(100000, 1000000).ToString();
                s.SentCodes[m.Email] = code;
                return (200, new WebApiData<SendCodeModel> { Status = true, Data = new SendCodeModel { Code = code } });
            }
            if (route == "POST /api/reset-password")
            {
                var m = Read<EmailRequest>(body);
                if (s.FindUser(m?.Email) == null) return (200, Fail<WebApiData>(ErrorCodes.WrongEmail));
                s.PasswordResets.Add(m.Email);
                return (200, new WebApiData { Status = true });
            }
            if (route == "POST /api/get-key")
            {
                if (user == null) return unauthorized;
                if (user.Key == null) return (200, Fail<WebApiData<KeyModel>>(ErrorCodes.NoKeyAvailable));
                return (200, new WebApiData<KeyModel> { Status = true, Data = user.Key });
            }
            if (route == "POST /api/change-password")
            {
                if (user == null) return unauthorized;
                var m = Read<ChangePasswordRequest>(body);
                if (m == null || m.OldPassword != user.Password) return (200, Fail<WebApiData>(ErrorCodes.WrongPassword));
                if (string.IsNullOrEmpty(m.NewPassword) || m.NewPassword != m.ConfirmPassword) return (200, Fail<WebApiData>(ErrorCodes.PasswordSaveError));
                user.Password = m.NewPassword;
                return (200, new WebApiData { Status = true });
            }

            // ---- IControllerApi: the account's virtual keys ----
            if (route == "GET /api/get-new-virtual-key")
            {
                if (user == null) return unauthorized;
                if (s.ViKeys.Count(k => Same(k.OwnerEmail, user.Email)) >= s.MaxViKeysPerUser) return (200, Fail<WebApiData<KeyModelContainer>>(ErrorCodes.SelteZoLimitReached));
                uint id = s.ViKeys.Select(k => Math.Max(k.RawId, k.Value)).DefaultIfEmpty(100000u).Max() + 1;
                var rec = new ViKeyRecord { RawId = id, Value = id, Password = Random.Shared.Next(100000, 1000000).ToString(), OwnerEmail = user.Email, CloudIp = user.Settings?.CloudIp ?? "127.0.0.1", Port = user.Settings?.Port ?? 0 };
                s.ViKeys.Add(rec);
                return (200, new WebApiData<KeyModelContainer> { Status = true, Data = new KeyModelContainer { Key = new KeyModel { Value = id, Status = true } } });
            }
            if (method == "DELETE" && path.StartsWith("/api/delete-virtual-key/"))
            {
                if (user == null) return unauthorized;
                if (!uint.TryParse(Uri.UnescapeDataString(path.Substring("/api/delete-virtual-key/".Length)), out var id)) return (200, Fail<WebApiData>(ErrorCodes.RequestError));
                var rec = s.ViKeys.FirstOrDefault(k => k.RawId == id || k.Value == id);
                if (rec == null) return (200, Fail<WebApiData>(ErrorCodes.NoSelteZoFound));
                if (!Same(rec.OwnerEmail, user.Email)) return (200, Fail<WebApiData>(ErrorCodes.DeleteError));
                RemoveViKey(rec);
                return (200, new WebApiData { Status = true });
            }
            if (route == "DELETE /api/delete-all-virtual-key")
            {
                if (user == null) return unauthorized;
                foreach (var rec in s.ViKeys.Where(k => Same(k.OwnerEmail, user.Email)).ToList()) RemoveViKey(rec);
                return (200, new WebApiData { Status = true });
            }
            if (route == "PUT /api/add-schedule")
            {
                if (user == null) return unauthorized;
                var m = Read<ControlPointsResponse>(body);
                if (m == null) return (200, Fail<WebApiData>(ErrorCodes.RequestError));
                var rec = s.FindViKey(m.RawSelteZo);
                if (rec == null) return (200, Fail<WebApiData>(ErrorCodes.NoSelteZoFound));
                if (!Same(rec.OwnerEmail, user.Email)) return (200, Fail<WebApiData>(ErrorCodes.AddScheduleSelteZoError));
                rec.ControlPoints = (m.ControlPoints ?? Enumerable.Empty<ControlPointDto>()).ToList();
                return (200, new WebApiData { Status = true });
            }
            if (route == "POST /api/report")
            {
                var parts = ParseMultipart(contentType, body);
                string Part(string n) => parts.FirstOrDefault(p => p.Name == n)?.Text;
                var archive = parts.FirstOrDefault(p => p.Name == "archive");
                if (archive == null) return (200, Fail<WebApiData>(ErrorCodes.RequestError));
                s.Reports.Add(new ReportRecord { Text = Part("text"), AppName = Part("app_name"), AppVersion = Part("app_ver"), UserName = Part("user_name"), UserEmail = Part("user_email"),
                    FileName = archive.FileName, ContentType = archive.ContentType, Archive = archive.Data, ReceivedUtc = DateTime.UtcNow });
                return (200, new WebApiData { Status = true });
            }

            // ---- ISeltezoApi ----
            if (route == "POST /api/vkey-singin")
            {
                var m = Read<SeltezoSignInRequest>(body);
                var rec = m == null ? null : s.FindViKey(m.Key);
                if (rec == null) return (200, Fail<WebApiData<SelteZoSignInDto>>(ErrorCodes.NoSelteZoFound));
                if (rec.Password != m.Password) return (200, Fail<WebApiData<SelteZoSignInDto>>(ErrorCodes.WrongPassword));
                var t = s.NewToken();
                s.ViKeyTokens[t] = rec;
                return (200, new WebApiData<SelteZoSignInDto> { Status = true, Data = new SelteZoSignInDto
                {
                    Token = t,
                    Settings = new SettingsModel { CloudIp = rec.CloudIp, Port = rec.Port },
                    Key = new KeyModel { Value = rec.Value, Status = rec.Active },
                    ControlPoints = rec.ControlPoints.ToList()
                }});
            }
            if (method == "GET" && path.StartsWith("/api/get-schedule/"))
            {
                if (vkey == null) return unauthorized;
                var id = Uri.UnescapeDataString(path.Substring("/api/get-schedule/".Length));
                if (id != vkey.RawId.ToString()) return (403, Fail<ControlPointsResponse>(ErrorCodes.KeyValidationError));
                if (vkey.ControlPoints.Count == 0) return (200, new ControlPointsResponse { Status = false, Error = ErrorCodes.NoSchedulesFound, RawSelteZo = vkey.RawId, ControlPoints = new List<ControlPointDto>() });
                return (200, new ControlPointsResponse { Status = true, RawSelteZo = vkey.RawId, ControlPoints = vkey.ControlPoints.ToList() });
            }
            if (route == "POST /api/device-status")
            {
                if (vkey == null) return unauthorized;
                var m = Read<StatusRequest>(body);
                var known = vkey.ControlPoints.Select(c => (uint)c.Serial).Concat(vkey.Online.Keys).ToHashSet();
                var list = (m?.DevicesSerials ?? Array.Empty<string>())
                    .Select(x => uint.TryParse(x, out var n) ? n : (uint?)null)
                    .Where(n => n.HasValue && known.Contains(n.Value))
                    .Select(n => new ControlPointStatus { DeviceSerial = n.Value, Online = vkey.Online.TryGetValue(n.Value, out var o) ? o : 0 })
                    .ToList();
                return (200, new ControlPointsStatusResponse { Status = true, ControlPointStatuses = list });
            }
            if (route == "POST /api/check-akey")
            {
                var m = Read<AirKeyRequest>(body);
                var ak = m == null ? null : s.FindAirKey(m.Serial);
                if (ak == null) return (200, Fail<CheckAirKeyResponse>(ErrorCodes.AirKeyNotFound));
                return (200, new CheckAirKeyResponse { Status = true, KeyStatus = !ak.Activated });
            }
            if (route == "POST /api/activate-akey")
            {
                var m = Read<AirKeyRequest>(body);
                var ak = m == null ? null : s.FindAirKey(m.Serial);
                if (ak == null) return (200, Fail<WebApiData>(ErrorCodes.AirKeyNotFound));
                if (ak.Activated) return (200, Fail<WebApiData>(ErrorCodes.NoAirKeyAvailable));
                ak.Activated = true;
                return (200, new WebApiData { Status = true });
            }

            // ---- IMacsApi ----
            if (route == "POST /api/check-update")
            {
                if (user == null) return unauthorized;
                var m = Read<OtaRequest>(body);
                if (m?.Model == null || !s.Firmware.TryGetValue(m.Model, out var latest)) return (200, Fail<OtaDto>(ErrorCodes.DeviceModelNotFound));
                bool newer = !decimal.TryParse(m.Ver, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var cur) || latest > cur;
                return (200, new OtaDto { Status = true, Update = newer ? latest : 0m, Info = new OtaInfo() });
            }
            if (route == "POST /api/resource-sync")
            {
                if (user == null) return unauthorized;
                Read<LimitsRequest>(body);
                return (200, new LimitsResponse { Status = true, Resource = s.Limits });
            }
            if (route == "GET /api/get-akey")
            {
                if (user == null) return unauthorized;
                var ak = user.AirKeySerial.HasValue ? s.FindAirKey(user.AirKeySerial.Value) : null;
                if (ak == null) return (200, Fail<WebApiData<AirKeyResponse>>(ErrorCodes.AirKeyNotFound));
                return (200, new WebApiData<AirKeyResponse> { Status = true, Data = new AirKeyResponse { AirKey = new AirKeyDto
                {
                    Serial = ak.Serial, Key = ak.Key, Wiegand26 = ak.Wiegand26, Wiegand34 = ak.Wiegand34, QrCode = ak.QrCode,
                    FirstName = ak.FirstName, LastName = ak.LastName, DateUnix = ak.DateUnix, Status = true
                }}});
            }
            return (404, Fail<WebApiData>(ErrorCodes.RequestError));
        }

        static bool Same(string a, string b) => a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        void RemoveViKey(ViKeyRecord rec)
        {
            Store.ViKeys.Remove(rec);
            foreach (var t in Store.ViKeyTokens.Where(p => p.Value == rec).Select(p => p.Key).ToList()) Store.ViKeyTokens.Remove(t);
        }

        static UserResponse UserAnswer(UserAccount a, string token) => new UserResponse
        {
            User = new UserModel { UserId = a.UserId, Email = a.Email, Name = a.Name, Phone = a.Phone, City = a.City, Country = a.Country, CompanyName = a.CompanyName, Subscription = a.Subscription, Token = token },
            Settings = a.Settings,
            Key = a.Key
        };

        sealed class FormPart
        {
            public string Name, FileName, ContentType;
            public byte[] Data;
            public string Text => Encoding.UTF8.GetString(Data);
        }

        static List<FormPart> ParseMultipart(string contentType, byte[] body)
        {
            var parts = new List<FormPart>();
            var bm = Regex.Match(contentType ?? "", "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            if (!bm.Success) return parts;
            var delim = Encoding.ASCII.GetBytes("--" + bm.Groups[1].Value);
            var span = body.AsSpan();
            int pos = span.IndexOf(delim);
            while (pos >= 0)
            {
                int start = pos + delim.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
                start += 2;
                int rel = start < body.Length ? span.Slice(start).IndexOf(delim) : -1;
                if (rel < 0) break;
                int next = start + rel;
                int hdrRel = span.Slice(start, next - start).IndexOf("\r\n\r\n"u8);
                if (hdrRel >= 0)
                {
                    var headers = Encoding.UTF8.GetString(body, start, hdrRel);
                    int dataStart = start + hdrRel + 4, dataEnd = Math.Max(dataStart, next - 2);
                    parts.Add(new FormPart
                    {
                        Name = Regex.Match(headers, "[;\\s]name=\"?([^\";\\r\\n]*)\"?", RegexOptions.IgnoreCase).Groups[1].Value,
                        FileName = Regex.Match(headers, "filename=\"?([^\";\\r\\n]*)\"?", RegexOptions.IgnoreCase).Groups[1].Value,
                        ContentType = Regex.Match(headers, "Content-Type:\\s*([^\\r\\n]+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim(),
                        Data = body[dataStart..dataEnd]
                    });
                }
                pos = next;
            }
            return parts;
        }
    }
}
