// Replacement of the web-API server, written for this build: the in-memory store behind it (accounts,
// virtual keys with their cloud settings, control points, schedules and device statuses, air keys,
// firmware, limits, issued tokens, uploaded reports) and the request log. Configured in code by the host or test.
using System;
using System.Collections.Generic;
using System.Linq;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Macs;

namespace WebApiServer
{
    /// <summary>A user account (email sign-in, get-key, change-password, get-akey, virtual-key management).</summary>
    public class UserAccount
    {
        public int UserId { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CompanyName { get; set; }
        public bool Subscription { get; set; }
        /// <summary>The owner's own key (get-key); null means no key available.</summary>
        public KeyModel Key { get; set; }
        public SettingsModel Settings { get; set; }
        /// <summary>Serial of the air key bound to this user (get-akey), or null.</summary>
        public uint? AirKeySerial { get; set; }
    }

    /// <summary>A virtual key: signed in by raw id + password, carries the cloud address of the controllers and its control points.</summary>
    public class ViKeyRecord
    {
        /// <summary>Raw key id, the "key" of vkey-singin, the {keyIdentifier} of get-schedule and "v_key" of add-schedule.</summary>
        public uint RawId { get; set; }
        public string Password { get; set; }
        /// <summary>Key value handed out at sign-in (used by the app as the packet sender).</summary>
        public uint Value { get; set; }
        /// <summary>Key status at sign-in; false = key blocked.</summary>
        public bool Active { get; set; } = true;
        /// <summary>Cloud ip / port of the controller (simulator).</summary>
        public string CloudIp { get; set; } = "127.0.0.1";
        public int Port { get; set; }
        /// <summary>Email of the owning account (get-new-virtual-key, delete, add-schedule), or null.</summary>
        public string OwnerEmail { get; set; }
        public List<ControlPointDto> ControlPoints { get; set; } = new List<ControlPointDto>();
        /// <summary>Device serial → online flag (0/1) answered by device-status.</summary>
        public Dictionary<uint, int> Online { get; set; } = new Dictionary<uint, int>();
    }

    /// <summary>An air key known to the server (check-akey / activate-akey / get-akey).</summary>
    public class AirKeyRecord
    {
        public uint Serial { get; set; }
        public byte[] Key { get; set; }
        public string Wiegand26 { get; set; }
        public string Wiegand34 { get; set; }
        public string QrCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public long DateUnix { get; set; }
        /// <summary>True once activated; check-akey then answers akey_status 0 and activate-akey fails.</summary>
        public bool Activated { get; set; }
    }

    /// <summary>A report uploaded with the multipart /api/report.</summary>
    public class ReportRecord
    {
        public string Text, AppName, AppVersion, UserName, UserEmail, FileName, ContentType;
        public byte[] Archive;
        public DateTime ReceivedUtc;
    }

    /// <summary>One served request.</summary>
    public class RequestLogEntry
    {
        public DateTime TimeUtc;
        public string Method, Path, Authorization, Body;
        public int StatusCode;
        public override string ToString() => $"{Method} {Path} -> {StatusCode}";
    }

    /// <summary>Everything the server knows. Lock on the store when changing it while the server runs.</summary>
    public class ApiStore
    {
        public List<UserAccount> Users { get; } = new List<UserAccount>();
        public List<ViKeyRecord> ViKeys { get; } = new List<ViKeyRecord>();
        public List<AirKeyRecord> AirKeys { get; } = new List<AirKeyRecord>();
        /// <summary>Device model → latest firmware version (check-update).</summary>
        public Dictionary<string, decimal> Firmware { get; } = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
        public LimitsDto Limits { get; set; } = new LimitsDto { MaxCards = 1000, MaxDevices = 100, MaxKeysPerUser = 10, MaxVirtualKeys = 10, MaxAccessRights = 100 };
        /// <summary>Virtual keys an account may own (get-new-virtual-key answers SelteZoLimitReached beyond).</summary>
        public int MaxViKeysPerUser { get; set; } = 10;
        /// <summary>Codes sent by send-code, by email.</summary>
        public Dictionary<string, string> SentCodes { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Emails asked for a password reset.</summary>
        public List<string> PasswordResets { get; } = new List<string>();
        public List<ReportRecord> Reports { get; } = new List<ReportRecord>();
        public List<RequestLogEntry> RequestLog { get; } = new List<RequestLogEntry>();
        /// <summary>Issued tokens: token → user email (account tokens) or raw virtual-key id (vkey tokens).</summary>
        public Dictionary<string, UserAccount> UserTokens { get; } = new Dictionary<string, UserAccount>();
        public Dictionary<string, ViKeyRecord> ViKeyTokens { get; } = new Dictionary<string, ViKeyRecord>();

        public UserAccount FindUser(string email) => Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
        public ViKeyRecord FindViKey(uint rawId) => ViKeys.FirstOrDefault(k => k.RawId == rawId);
        public AirKeyRecord FindAirKey(uint serial) => AirKeys.FirstOrDefault(k => k.Serial == serial);
        public string NewToken() => Guid.NewGuid().ToString("N");
    }
}
