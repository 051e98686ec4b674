// Replacement for the operator's servers: the state they keep (accounts, sessions, one-time codes,
// sport tokens and the outbox standing in for the users' phones and mailboxes), seeded from data.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;

namespace CoreApi
{
    #region Data file

    /// <summary>
    /// The data file: settings, seeded accounts and the configuration feed served as it is.
    /// </summary>
    public class DataFile
    {
        public DataSettings Settings { get; set; } = new DataSettings();

        public List<Account> Accounts { get; set; } = new List<Account>();

        public JObject Configuration { get; set; } = new JObject();
    }

    public class DataSettings
    {
        /// <summary>
        /// Session length when the account has no session duration limit.
        /// </summary>
        public int SessionMinutes { get; set; } = 60;

        /// <summary>
        /// Reality check interval when the account has no reality check limit.
        /// </summary>
        public int RealityCheckMinutes { get; set; } = 30;

        /// <summary>
        /// Lifetime of every one-time code and link.
        /// </summary>
        public int CodeMinutes { get; set; } = 5;

        /// <summary>
        /// Wrong tries after which a code is used up.
        /// </summary>
        public int MaxCodeAttempts { get; set; } = 5;

        /// <summary>
        /// Digits of a password reset code (the app's reset page takes 4).
        /// </summary>
        public int ResetCodeLength { get; set; } = 4;

        /// <summary>
        /// Digits of the telephone code that GenerateTelCode gives out.
        /// </summary>
        public int TelCodeLength { get; set; } = 4;

        /// <summary>
        /// Geo-blocking: callers on the loopback address are authorized while this is true.
        /// </summary>
        public bool AllowLoopback { get; set; } = true;

        /// <summary>
        /// Geo-blocking: further caller addresses that are authorized.
        /// </summary>
        public List<string> AllowedAddresses { get; set; } = new List<string>();
    }

    public class Account
    {
        public uint UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public bool EmailVerified { get; set; }

        /// <summary>
        /// International form with a leading plus, e.g. "+33612345678"; null when the user has none.
        /// </summary>
        public string Tel { get; set; }
        public bool TelVerified { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }

        /// <summary>
        /// The app's gender list id: 0 Female, 1 Male, 2 Other, 3 PreferNotToSay; null while unset.
        /// </summary>
        public uint? Gender { get; set; }
        public DateTime? BirthDate { get; set; }
        public uint? CountryId { get; set; }
        public string Language { get; set; } = "en";
        public uint PreferredCurrencyId { get; set; } = 1;
        public bool OtpOn { get; set; }
        public string TelephoneCode { get; set; }
        public ulong ActiveNotifications { get; set; }
        public JObject AdditionalData { get; set; } = new JObject();
        public AddressData Address { get; set; } = new AddressData();
        public bool Excluded { get; set; }
        public bool Suspended { get; set; }

        /// <summary>
        /// Message of the SolmeDex player-message service; empty when there is none.
        /// </summary>
        public string PlayerMessage { get; set; }
        public List<BalanceData> Balances { get; set; } = new List<BalanceData>();
        public List<DocumentData> Documents { get; set; } = new List<DocumentData>();
        public List<SessionLimitData> SessionLimits { get; set; } = new List<SessionLimitData>();
        public List<FinancialLimitData> FinancialLimits { get; set; } = new List<FinancialLimitData>();
    }

    public class AddressData
    {
        public string Region { get; set; }
        public string Town { get; set; }
        public string County { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string PostCode { get; set; }
    }

    /// <summary>
    /// Amounts in the currency's major unit, e.g. 12.34 euros.
    /// </summary>
    public class BalanceData
    {
        public uint CurrencyId { get; set; }
        public double Amount { get; set; }
        public double Locked { get; set; }
        public double Bonus { get; set; }
    }

    public class DocumentData
    {
        public uint Id { get; set; }

        /// <summary>
        /// The app's DocumentTypeEnum: 1 IDCard, 2 Passport, 3 HomeRegistry, 4 DriverLicense, 5 Warrant, ... 8 FaceID.
        /// </summary>
        public uint DocumentTypeId { get; set; }
        public string DocumentNumber { get; set; }
        public string PersonalId { get; set; }
        public uint CountryId { get; set; }
        public DocumentStatus Status { get; set; }
        public DateTime? DateModified { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? IssueDate { get; set; }
        public string IssuingAuthority { get; set; }
        public string IssuingPlace { get; set; }
        public string Ip { get; set; }
    }

    public class SessionLimitData
    {
        public LimitType LimitType { get; set; }
        public int? ActiveMinutes { get; set; }
        public int? PendingMinutes { get; set; }
        public DateTime? PendingActivationDate { get; set; }
        public DateTime? SetDate { get; set; }
        public DateTime? DateModified { get; set; }
    }

    public class FinancialLimitData
    {
        public LimitType LimitType { get; set; }

        /// <summary>
        /// 0 day, 3 week, 5 month (FinancialPeriodType).
        /// </summary>
        public uint PeriodType { get; set; }
        public uint CurrencyId { get; set; } = 1;
        public double? Active { get; set; }
        public double Used { get; set; }
        public double? Pending { get; set; }
        public DateTime? PendingActivationDate { get; set; }
        public DateTime? SetDate { get; set; }
        public DateTime? DateModified { get; set; }
    }

    #endregion

    #region Runtime records

    public class Session
    {
        public uint UserId { get; set; }
        public DateTime LoginTime { get; set; }
        public DateTime ExpirationDate { get; set; }
        public DateTime RealityCheckDueDate { get; set; }
        public int RealityCheckMinutes { get; set; }
        public string LastAccessIp { get; set; }
    }

    /// <summary>
    /// A code sent to the user; single use, valid until Expires.
    /// </summary>
    public class IssuedCode
    {
        public uint UserId { get; set; }
        public string Purpose { get; set; }
        public int Channel { get; set; }
        public string Destination { get; set; }
        public string Code { get; set; }
        public DateTime Expires { get; set; }
        public bool Used { get; set; }

        public int FailedAttempts { get; set; }

        /// <summary>
        /// Login codes only: the channel of the Login call that started the sign-in, so a later
        /// Login over another channel is told apart as a resend.
        /// </summary>
        public int AttemptChannel { get; set; }
    }

    /// <summary>
    /// One message that would have gone out by SMS, voice call or e-mail.
    /// </summary>
    public class OutboxMessage
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("userId")]
        public uint UserId { get; set; }

        [JsonProperty("user")]
        public string User { get; set; }

        [JsonProperty("channel")]
        public string Channel { get; set; }

        [JsonProperty("destination")]
        public string Destination { get; set; }

        [JsonProperty("purpose")]
        public string Purpose { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("link", NullValueHandling = NullValueHandling.Ignore)]
        public string Link { get; set; }

        [JsonProperty("time")]
        public DateTime Time { get; set; }
    }

    /// <summary>
    /// A sport auth token (GetServiceAuthToken or the web login), accepted by the SolmeDex services.
    /// </summary>
    public class SportToken
    {
        public uint UserId { get; set; }
        public DateTime Expires { get; set; }
    }

    #endregion

    /// <summary>
    /// Everything the servers keep, in memory. Callers hold Sync while they read or change it.
    /// </summary>
    public class CoreApiState
    {
        #region Purposes of codes

        public const string PurposeLogin = "login";
        public const string PurposeSmsLogin = "sms-login";
        public const string PurposeWebLogin = "web-login";
        public const string PurposeAction = "action";
        public const string PurposeTelephone = "telephone";
        public const string PurposePasswordReset = "password-reset";
        public const string PurposeEmailVerification = "email-verification";

        #endregion

        public readonly object Sync = new object();

        public DataSettings Settings { get; }

        public List<Account> Accounts { get; }

        /// <summary>
        /// The configuration feed as the data file gives it.
        /// </summary>
        public JObject Configuration { get; }

        public Dictionary<uint, Session> Sessions { get; } = new Dictionary<uint, Session>();

        public List<IssuedCode> Codes { get; } = new List<IssuedCode>();

        public List<OutboxMessage> Outbox { get; } = new List<OutboxMessage>();

        public Dictionary<Guid, SportToken> SportTokens { get; } = new Dictionary<Guid, SportToken>();

        /// <summary>
        /// Verification links handed out by the auth proxy: token to user and expiry.
        /// </summary>
        public Dictionary<string, SportToken> VerificationTokens { get; } = new Dictionary<string, SportToken>();

        private uint _nextDocumentId;

        public CoreApiState(DataFile data)
        {
            Settings = data.Settings ?? new DataSettings();
            Accounts = data.Accounts ?? new List<Account>();
            Configuration = data.Configuration ?? new JObject();
            foreach (var account in Accounts)
            {
                account.Tel = NormalizeTel(account.Tel);
                account.AdditionalData ??= new JObject();
                account.Address ??= new AddressData();
            }
            _nextDocumentId = Accounts.SelectMany(a => a.Documents).Select(d => d.Id).DefaultIfEmpty(0u).Max() + 1;
        }

        public static CoreApiState Load(string dataFile)
        {
            var data = JsonConvert.DeserializeObject<DataFile>(File.ReadAllText(dataFile));
            return new CoreApiState(data);
        }

        #region Accounts

        public Account FindById(uint userId)
        {
            return Accounts.FirstOrDefault(a => a.UserId == userId);
        }

        /// <summary>
        /// A user identifier is the username or the e-mail address (any case), or the telephone number.
        /// </summary>
        public Account FindByIdentifier(string identifier)
        {
            if (string.IsNullOrWhiteSpace(identifier))
                return null;
            identifier = identifier.Trim();
            return Accounts.FirstOrDefault(a => string.Equals(a.UserName, identifier, StringComparison.OrdinalIgnoreCase))
                ?? Accounts.FirstOrDefault(a => string.Equals(a.Email, identifier, StringComparison.OrdinalIgnoreCase))
                ?? FindByTel(identifier);
        }

        public Account FindByTel(string tel)
        {
            var normalized = NormalizeTel(tel);
            return normalized == null ? null : Accounts.FirstOrDefault(a => a.Tel == normalized);
        }

        /// <summary>
        /// "+" and the digits, so "33 6 12 34 56 78" and "+33612345678" are the same number; null
        /// when there are no digits.
        /// </summary>
        public static string NormalizeTel(string tel)
        {
            var digits = new string((tel ?? "").Where(char.IsDigit).ToArray());
            return digits.Length == 0 ? null : "+" + digits;
        }

        public uint NextDocumentId()
        {
            return _nextDocumentId++;
        }

        #endregion

        #region Configuration feed

        public int OtpLength => (int?)Configuration["OtpLength"] is int length && length > 0 ? length : 6;

        public int MinAgeForRegistration => (int?)Configuration["MinAgeForRegistration"] ?? 0;

        /// <summary>
        /// The feed's document type with this id, or null.
        /// </summary>
        public JToken FindDocumentType(uint id)
        {
            return (Configuration["DocumentTypes"] as JArray)?.FirstOrDefault(t => (uint?)t["Id"] == id);
        }

        public bool CountryExists(uint id)
        {
            return (Configuration["ListOfCountries"] as JArray)?.Any(c => (uint?)c["Id"] == id) == true;
        }

        #endregion

        #region Limits

        /// <summary>
        /// Pending limits whose activation date has come become the active ones.
        /// </summary>
        public void ActivatePendingLimits(Account account)
        {
            var now = DateTime.UtcNow;
            foreach (var limit in account.SessionLimits.Where(l => l.PendingActivationDate <= now))
            {
                limit.ActiveMinutes = limit.PendingMinutes;
                limit.PendingMinutes = null;
                limit.PendingActivationDate = null;
                limit.DateModified = now;
            }
            foreach (var limit in account.FinancialLimits.Where(l => l.PendingActivationDate <= now))
            {
                limit.Active = limit.Pending;
                limit.Pending = null;
                limit.PendingActivationDate = null;
                limit.DateModified = now;
            }
        }

        private int LimitMinutes(Account account, LimitType type, int fallback)
        {
            ActivatePendingLimits(account);
            var minutes = account.SessionLimits.FirstOrDefault(l => l.LimitType == type)?.ActiveMinutes;
            return minutes > 0 ? minutes.Value : fallback;
        }

        #endregion

        #region Sessions and tokens

        /// <summary>
        /// Opens the user's session, replacing an earlier one. Its length and reality check interval
        /// are the account's session duration and reality check limits, else the data file's.
        /// </summary>
        public Session OpenSession(Account account, string ip)
        {
            var now = DateTime.UtcNow;
            var realityCheckMinutes = LimitMinutes(account, LimitType.RealityCheck, Settings.RealityCheckMinutes);
            var session = new Session
            {
                UserId = account.UserId,
                LoginTime = now,
                ExpirationDate = now.AddMinutes(LimitMinutes(account, LimitType.SessionDuration, Settings.SessionMinutes)),
                RealityCheckMinutes = realityCheckMinutes,
                RealityCheckDueDate = now.AddMinutes(realityCheckMinutes),
                LastAccessIp = ip
            };
            Sessions[account.UserId] = session;
            return session;
        }

        /// <summary>
        /// The user's open session, or null when there is none or it has expired.
        /// </summary>
        public Session GetSession(uint userId)
        {
            if (!Sessions.TryGetValue(userId, out var session))
                return null;
            if (session.ExpirationDate > DateTime.UtcNow)
                return session;
            EndSession(userId);
            return null;
        }

        /// <summary>
        /// Ends the session and every sport token of the user.
        /// </summary>
        public void EndSession(uint userId)
        {
            Sessions.Remove(userId);
            foreach (var token in SportTokens.Where(t => t.Value.UserId == userId).Select(t => t.Key).ToList())
                SportTokens.Remove(token);
        }

        public Guid IssueSportToken(Session session)
        {
            var token = Guid.NewGuid();
            SportTokens[token] = new SportToken { UserId = session.UserId, Expires = session.ExpirationDate };
            return token;
        }

        /// <summary>
        /// The account of a valid sport token given as text, or null.
        /// </summary>
        public Account FindBySportToken(string token)
        {
            if (!Guid.TryParse(token, out var guid) || !SportTokens.TryGetValue(guid, out var entry))
                return null;
            if (entry.Expires > DateTime.UtcNow)
                return FindById(entry.UserId);
            SportTokens.Remove(guid);
            return null;
        }

        #endregion

        #region Codes and outbox

        /// <summary>
        /// Channel name used in the outbox: 1 email, 2 sms, 4 voice (OtpChannel and ChannelType
        /// share these numbers); any other channel is a telephone call.
        /// </summary>
        public static string ChannelName(int channel)
        {
            switch (channel)
            {
                case (int)OtpChannel.Email:
                    return "email";
                case (int)OtpChannel.TelephoneSms:
                    return "sms";
                case (int)OtpChannel.TelephoneVoice:
                    return "voice";
                default:
                    return "call";
            }
        }

        /// <summary>
        /// Where a code over the channel goes for this account: its e-mail address for the e-mail
        /// channel, else its telephone number; null when it has none.
        /// </summary>
        public static string DestinationOf(Account account, int channel)
        {
            var destination = channel == (int)OtpChannel.Email ? account.Email : account.Tel;
            return string.IsNullOrEmpty(destination) ? null : destination;
        }

        public static string RandomDigits(int length)
        {
            var digits = new char[length];
            for (var i = 0; i < length; i++)
                digits[i] = (char)('0' + RandomNumberGenerator.GetInt32(10));
            return new string(digits);
        }

        /// <summary>
        /// Makes a new code, which replaces the user's unused codes of the same purpose, and sends it
        /// (to the outbox). A link, when given, is sent with it; "{code}" in it is replaced by the code.
        /// </summary>
        public IssuedCode IssueCode(Account account, string purpose, int channel, string destination, int length, string link = null)
        {
            foreach (var old in Codes.Where(c => c.UserId == account.UserId && c.Purpose == purpose && !c.Used))
                old.Used = true;

            var code = new IssuedCode
            {
                UserId = account.UserId,
                Purpose = purpose,
                Channel = channel,
                Destination = destination,
                Code = RandomDigits(length),
                Expires = DateTime.UtcNow.AddMinutes(Settings.CodeMinutes),
                AttemptChannel = channel
            };
            Codes.Add(code);

            var message = new OutboxMessage
            {
                Id = Outbox.Count + 1,
                UserId = account.UserId,
                User = account.UserName,
                Channel = ChannelName(channel),
                Destination = destination,
                Purpose = purpose,
                Code = code.Code,
                Link = link?.Replace("{code}", code.Code),
                Time = DateTime.UtcNow
            };
            Outbox.Add(message);
            Console.WriteLine($"OUTBOX {message.Channel} to {message.Destination}: code {message.Code} ({message.Purpose})"
                + (message.Link == null ? "" : " " + message.Link));
            return code;
        }

        /// <summary>
        /// The user's unused, unexpired code of the purpose, newest first, or null.
        /// </summary>
        public IssuedCode FindPendingCode(uint userId, string purpose)
        {
            var now = DateTime.UtcNow;
            return Codes.LastOrDefault(c => c.UserId == userId && c.Purpose == purpose && !c.Used && c.Expires > now);
        }

        /// <summary>
        /// Uses up the user's matching code when it is right, unused and unexpired; null otherwise.
        /// A wrong code counts against the user's matching codes, which are used up after
        /// MaxCodeAttempts wrong tries.
        /// </summary>
        public IssuedCode UseCode(uint userId, string code, Func<IssuedCode, bool> match)
        {
            var now = DateTime.UtcNow;
            var candidates = Codes.Where(c => c.UserId == userId && !c.Used && c.Expires > now && match(c)).ToList();
            var found = string.IsNullOrWhiteSpace(code) ? null : candidates.LastOrDefault(c => c.Code == code.Trim());
            if (found != null)
            {
                found.Used = true;
                return found;
            }
            foreach (var candidate in candidates)
            {
                candidate.FailedAttempts++;
                if (candidate.FailedAttempts >= Settings.MaxCodeAttempts)
                    candidate.Used = true;
            }
            return null;
        }

        #endregion

        #region Geo-blocking

        public bool IsAuthorizedAddress(IPAddress address)
        {
            if (address == null)
                return false;
            if (address.IsIPv4MappedToIPv6)
                address = address.MapToIPv4();
            if (IPAddress.IsLoopback(address) && Settings.AllowLoopback)
                return true;
            return Settings.AllowedAddresses?.Any(a => IPAddress.TryParse(a, out var allowed) && allowed.Equals(address)) == true;
        }

        #endregion
    }
}
