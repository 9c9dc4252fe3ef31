/*
 * Checks an update server for a newer release of the GUI, downloads it, verifies its RSA signature
 * and starts it as an installer. forced_UpdateCheck picks a request state and queues
 * SendUpdateState on the thread pool. RequestFromUpdateServer posts a small JSON body through a
 * WebClient, and its completion callback parses the reply and hands off to VerifyUpdateState and
 * NextUpdateState, which either send the next request or stop. After a newer version is announced
 * to MainForm, the download, signature check and installer launch must run in that order, since
 * each relies on fields set by the step before. The WebClient field doubles as the busy flag, and
 * log lines and form callbacks go through Invoke when called off the UI thread.
 */
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using System.ComponentModel;
using System;
using System.Threading;
using System.Diagnostics;

namespace keys2xinput_gui
{
    /// <summary>
    /// Holds the update API's JSON reply. The lower-case property names are the JSON keys
    /// themselves, since System.Text.Json matches names case-sensitively by default and Deserialize
    /// is called without options.
    /// </summary>
    public class NewVersionResult
    {
        // The availabe version
        public string version { get; set; }

        // Interval in hours for other update checks
        public long interval { get; set; }

        // Signature if version > local version
        public string signature { get; set; }

        // Download location of update if version > local version
        public string download { get; set; }
    }

    /// <summary>
    /// An instance keeps per-check state (client, request state, parsed reply and download path),
    /// so one check runs at a time per instance. MForm must be set before the check, download and
    /// install methods are called, because each of them logs through it.
    /// </summary>
    public class K2XUpdate
    {
        public MainForm MForm;

        // API URLs
        // Both under the UpdateServer setting (app.config), by default the vendor's server.
        private static string K2X_INSTALL_API { get { return Properties.Settings.Default.UpdateServer + "uinst.php"; } }
        private static string K2X_UPDATE_API { get { return Properties.Settings.Default.UpdateServer + "uapi2.php"; } }

        // RSA public key used to verify the signature of the downloaded update
        public const string PUBLIC_RSA_KEY = "<RSAKeyValue><Modulus>zi3KLg4F+ejrICFWY0vALXJRnh4RugmapUzvHs6AXfYn/T706thHVn3ig6/+DPLBlgOnJjaeamcNOtZdJETPUQXBCprqS2jIJ/dqUuFgHzcqR/tpdzFL+NEnPm7dio4pAZoNEjGa7WTLcuJ19jF5EySF8XuzBO2ls8ooZlWTj8FGr7S6tnS3wXMYSlJDInKrHyOoKQQwq5RiDDwBhcz3h4IL9/5bFZyRZbHHrkqp4WiYtIyP+a7hr6S50+f3B50nkRXx8c3YQiy5iD75jn7mhxJM3pOnpm8zJ/njnBAEQmUaFFDt9y+Uy2TCn8aSbqKKZwj7+Y/GCtIj9owTpz7J3RbOyO3zOMZOpx4CMxxleQVuvwX1GYYTgv6w7L4WO4nQjc7R6Kn60Gfz6BnwJmgbVO4CHAUP9Uq16TapJVF44m1azBq4PZPViWg/tUz3vjY6BYW6GxUFaTkrpEz6xElkShUJWw8xHadrM+MJXANJnxtdLXg9TPxRcxjFsF+2+ULdPyV4onoHDMogpTVUCmG3OHVrMjzemd1NjUYIsZo2KrSyOZ5OdTojnLUEdVb7P5U+uYLhJdd9BgXCYFd0yrwuZ9+pYSRNfKlC3ldtMTd17wtb7UK8n9pWmya6gN5WaSdwiRiacktsLBSTgurTYiyFcQ2tmWr+cQp4PQyopx7cf5E=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        /// <summary>
        /// Only a length gate applied before an update is announced; the cryptographic check
        /// happens later in SignatureCheck, against the downloaded file.
        /// </summary>
        public const int SIGNATURE_LENGTH_BASE64 = 684;

        // Maximum update interval in K2X installations
        private const long MAX_UPDATE_INTERVAL = 30 * 24;

        // Delay before another update check is performed if update check is cancelled by user
        private const long CANCELED_UPDATE_INTERVAL = 20;

        // Delay before another update check is performed after an error has occured
        private const long ERROR_UPDATE_INTERVAL = 24;

        // Delay before update notification on every start is prompted again
        public const int TIMEOUT_UPDATE_NOTIFICATION = 15;

        // Registry Variables

        public string registry_UUID = "00000000000000000000000000000000";
        
        /// <summary>
        /// Read by StartUpdateCheck and rewritten by RegistryUpdate. With both left at 0,
        /// FromFileTime(0) lies centuries in the past, so the first scheduled check runs at once.
        /// </summary>
        public long registry_lastUpdateCheck = 0;
        public long registry_updateInterval = 0;
        /// <summary>
        /// Compared with appVersion to decide whether the first request is the new-installation
        /// notice. Once that request succeeds, RegistryUpdateUapiVersion copies appVersion here and
        /// to the registry.
        /// </summary>
        public string registry_uinst_version = "1.0.0";

        // Current K2X Installation

        private string appVersion = "";
        /// <summary>
        /// The version is packed as major*1000000 + minor*1000 + build and sent as "v"; for
        /// example, 2.3.15 becomes 2003015.
        /// </summary>
        private uint appVersionInteger = 0;

        // Update Server Communication Info

        private const string USER_AGENT_FILE_DOWNLOAD = "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:98.0) Gecko/20100101 Firefox/98.0";

        /// <summary>
        /// The numeric values are sent to the server as the "c" field, so they must not be
        /// renumbered. MISSING means no check is active, and all four state switches treat it as a
        /// signal to reset.
        /// </summary>
        private enum REQUEST_TYPE: int
        {
            UAPI_CMD__MISSING = 0,
            UAPI_CMD__NEW_INSTALLATION = 10,
            UAPI_CMD__GET_NEW_VERSION = 20,
        };

        // State variables

        private REQUEST_TYPE state = REQUEST_TYPE.UAPI_CMD__MISSING;

        /// <summary>
        /// Set only by a successful GET_NEW_VERSION reply and cleared by ResetUpdate; it must be
        /// non-null when DownloadUpdateFile, SignatureCheck or InstallUpdate is called.
        /// </summary>
        public NewVersionResult updateResponseData = null;      // The parsed server response
        /// <summary>
        /// Non-null while a request or download is in flight. forced_UpdateCheck refuses to start
        /// while it is set, so each path that ends a check disposes it and sets it back to null.
        /// </summary>
        private WebClient wc = null;
        /// <summary>
        /// The temp file that receives the installer; it is set by DownloadUpdateFile and cleared
        /// by ResetUpdate, which also runs on any failure in SignatureCheck.
        /// </summary>
        private string localDownloadPath = "";

        public K2XUpdate()
        {
            ServicePointManager.Expect100Continue = true;
            // Enable Tls12 while keeping old options
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            // GUI Version
            appVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() +
                            "." +
                            System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() +
                            "." +
                            System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();

            appVersionInteger = (uint)(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major * 1000000 +
                                        System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor * 1000 +
                                        System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build);
        }

        /// <summary>
        /// Invoke blocks the calling worker thread until the UI thread has appended the text, so
        /// lines logged from one thread keep their order.
        /// </summary>
        private void async_gui_log_add(string s)
        {
            s = "{update}" + s;
            if (MForm.tb_update_log.InvokeRequired)
            {
                MForm.tb_update_log.Invoke((MethodInvoker)delegate
                {
                    MForm.tb_update_log.AppendText(s);
                });
            }
            else
            {
                MForm.tb_update_log.AppendText(s);
            }
        }

        private void async_gui_set_progressbar(int percentage)
        {
            if (MForm.pb_download.InvokeRequired)
            {
                MForm.pb_download.Invoke((MethodInvoker)delegate
                {
                    MForm.pb_download.Value = percentage;
                });
            }
            else
            {
                MForm.pb_download.Value = percentage;
            }
        }

        /// <summary>
        /// Runs the form's handler on the UI thread, because the web completion callbacks that
        /// reach it need not be on that thread.
        /// </summary>
        private void async_gui_OnNewVersionAvailable()
        {
            if (MForm.InvokeRequired)
            {
                MForm.Invoke((MethodInvoker)delegate
                {
                    MForm.OnNewVersionAvailable();
                });
            }
            else
            {
                MForm.OnNewVersionAvailable();
            }
        }

        private void async_gui_OnNewVersionDownloadError()
        {
            if (MForm.InvokeRequired)
            {
                MForm.Invoke((MethodInvoker)delegate
                {
                    MForm.OnNewVersionDownloadError();
                });
            }
            else
            {
                MForm.OnNewVersionDownloadError();
            }
        }

        private void async_gui_OnNewVersionDownloadSuccess()
        {
            if (MForm.InvokeRequired)
            {
                MForm.Invoke((MethodInvoker)delegate
                {
                    MForm.OnNewVersionDownloadSuccess();
                });
            }
            else
            {
                MForm.OnNewVersionDownloadSuccess();
            }
        }

        /// <summary>
        /// Runs only after the server has accepted the new-installation notice. A failed notice
        /// leaves the stored version stale, so the notice is sent again on the next check.
        /// </summary>
        private void RegistryUpdateUapiVersion()
        {
            if (registry_uinst_version != appVersion)
            {
                // Update the registry to reflect this before all uapi commands
                registry_uinst_version = appVersion;
                K2XRegistry.SetUpdateUinstVersion(registry_uinst_version);

                string s = string.Format("[-] Updated new installation/upgrade information.\r\n");
                async_gui_log_add(s);
            }
        }

        /// <summary>
        /// Records now as the last check time and stores the server-suggested delay in hours,
        /// clamped to 0..720 (30 days): -5 becomes 0 and 1000 becomes 720. The time stamp is always
        /// written, but the interval only when it changed.
        /// </summary>
        private void RegistryUpdate(long interval)
        {
            if (interval < 0)
            {
                interval = 0;
            }
            else if (interval > MAX_UPDATE_INTERVAL)
            {
                interval = MAX_UPDATE_INTERVAL;
            }

            // Stored as a Windows file time (100-nanosecond ticks since 1601 UTC), which fits the
            // QWORD registry value.
            registry_lastUpdateCheck = DateTime.Now.ToFileTime();
            K2XRegistry.SetLastUpdateCheck(registry_lastUpdateCheck);

            string s = string.Format("[-] Set New LastUpdateCheck = {0}.\r\n", DateTime.FromFileTime(registry_lastUpdateCheck).ToString());
            async_gui_log_add(s);

            if(interval != registry_updateInterval)
            {
                registry_updateInterval = interval;
                K2XRegistry.SetUpdateInterval(registry_updateInterval);

                s = string.Format("[-] Set New UpdateInterval = {0} hours.\r\n", registry_updateInterval);
                async_gui_log_add(s);
            }
        }

        /// <summary>
        /// Common error exit: it schedules the next check ERROR_UPDATE_INTERVAL (24) hours out,
        /// then drops the client and all per-check state.
        /// </summary>
        private void OnErrorInUpdate(string error = "")
        {
            // Delay the next update request after an error occured
            RegistryUpdate(ERROR_UPDATE_INTERVAL);
            ResetUpdate();

            if (error.Length > 0)
            {
                async_gui_log_add(error);
            }
        }

        /// <summary>
        /// Returns the instance to idle; the client is disposed before being nulled so its
        /// resources are released.
        /// </summary>
        private void ResetUpdate()
        {
            if (wc != null)
            {
                wc.Dispose();
                wc = null;
            }

            state = REQUEST_TYPE.UAPI_CMD__MISSING;
            updateResponseData = null;
            localDownloadPath = "";
        }

        /// <summary>
        /// Scheduled entry point. For example, with the last check 10 hours ago and a 24-hour
        /// interval, it logs about 14 remaining hours and does nothing; otherwise it behaves like
        /// forced_UpdateCheck.
        /// </summary>
        public void StartUpdateCheck()
        {
            // Verify if enough time has passed to perform another update check
            DateTime lastUpdateDT = DateTime.FromFileTime(registry_lastUpdateCheck);
            if (lastUpdateDT.AddHours(registry_updateInterval) > DateTime.Now)
            {
                string s = string.Format("[-] Waiting {0} more hours for an update check.\r\n", (lastUpdateDT.AddHours(registry_updateInterval) - DateTime.Now).TotalHours);
                async_gui_log_add(s);
            }
            else
            {
                forced_UpdateCheck();
            }
        }

        /// <summary>
        /// Manual entry point that ignores the interval. The first step runs on the thread pool, so
        /// the caller is not blocked while RequestFromUpdateServer builds headers and starts the
        /// request.
        /// </summary>
        public void forced_UpdateCheck()
        {
            if (wc != null)
            {
                async_gui_log_add("[x] Update check already in progress.\r\n");
                return;
            }
            async_gui_log_add("----------------\r\n");

            // UI State
            ResetUpdate();

            // Update Logic
            if (registry_uinst_version != appVersion)
            {
                // A version mismatch means this build has not yet announced itself, so the
                // new-installation request goes first and NextUpdateState chains the version
                // request after it.
                state = REQUEST_TYPE.UAPI_CMD__NEW_INSTALLATION;
            }
            else
            {
                state = REQUEST_TYPE.UAPI_CMD__GET_NEW_VERSION;
            }

            ThreadPool.QueueUserWorkItem(delegate
            {
                SendUpdateState();
            });
        }

        /// <summary>
        /// With a request in flight, CancelAsync makes the completion callback fire with Cancelled
        /// set; for an upload that callback goes through OnErrorInUpdate, while a cancelled
        /// download only resets. With nothing in flight, the state is reset directly. In both cases
        /// a 20-hour delay is recorded here.
        /// </summary>
        public void CancelUpdateCheck()
        {
            if (wc != null)
            {
                wc.CancelAsync();
            }
            else
            {
                ResetUpdate();
            }
            RegistryUpdate(CANCELED_UPDATE_INTERVAL);
        }

        /// <summary>
        /// Logs the step and fires the request for the current state. It is called once from the
        /// thread pool and again from NextUpdateState after the new-installation step.
        /// </summary>
        private void SendUpdateState()
        {
            string s;
            switch (state)
            {
                case REQUEST_TYPE.UAPI_CMD__NEW_INSTALLATION:
                    s = string.Format("[ ] New installation/upgrade information.\r\n");
                    break;

                case REQUEST_TYPE.UAPI_CMD__GET_NEW_VERSION:
                    s = string.Format("[ ] Requesting latest version information.\r\n");
                    break;

                case REQUEST_TYPE.UAPI_CMD__MISSING:
                default:
                    ResetUpdate();
                    return;
            }
            async_gui_log_add(s);

            RequestFromUpdateServer();
        }

        /// <summary>
        /// Validates the parsed reply before acting on it. Only GET_NEW_VERSION has a reply to
        /// check, and a version string that Version cannot parse, including a missing one, ends the
        /// check as an error.
        /// </summary>
        private void VerifyUpdateState()
        {
            switch (state)
            {
                case REQUEST_TYPE.UAPI_CMD__NEW_INSTALLATION:
                    break;

                case REQUEST_TYPE.UAPI_CMD__GET_NEW_VERSION:
                    if (!Version.TryParse(updateResponseData.version, out _))
                    {
                        string err = string.Format("[x] Version Error: {0}.\r\n", updateResponseData.version);
                        OnErrorInUpdate(err);
                        return;
                    }
                    break;

                case REQUEST_TYPE.UAPI_CMD__MISSING:
                default:
                    ResetUpdate();
                    return;
            }
            NextUpdateState();
        }

        /// <summary>
        /// NEW_INSTALLATION advances to GET_NEW_VERSION and falls through to SendUpdateState,
        /// reusing the same client. GET_NEW_VERSION is the last request, so the client is disposed
        /// here, which also lets a new check start.
        /// </summary>
        private void NextUpdateState()
        {
            switch (state)
            {
                case REQUEST_TYPE.UAPI_CMD__NEW_INSTALLATION:
                    RegistryUpdateUapiVersion();
                    state = REQUEST_TYPE.UAPI_CMD__GET_NEW_VERSION;
                    break;

                case REQUEST_TYPE.UAPI_CMD__GET_NEW_VERSION:
                    if (wc != null)
                    {
                        wc.Dispose();
                        wc = null;
                    }

                    string s = string.Format("[!] Available version: {0}, Installed version: {1}.\r\n", updateResponseData.version, appVersion);
                    async_gui_log_add(s);

                    // Equal or older means no update. For example, a server "2.3" against
                    // installed "2.3.0" counts as older, since a missing build component compares
                    // below 0. Only this branch applies the server's interval.
                    if (Version.Parse(updateResponseData.version) <= Version.Parse(appVersion))
                    {
                        // Update the next time UpdateCheck can be done
                        RegistryUpdate(updateResponseData.interval);
                        
                        // UI State
                        ResetUpdate();
                        return;
                    }

                    // Don't trust other than strings with length 684
                    if (updateResponseData.signature.Length != SIGNATURE_LENGTH_BASE64)
                    {
                        s = string.Format("[x] Signature Error: {0}.\r\n", updateResponseData.signature);
                        OnErrorInUpdate(s);
                        return;
                    }

                    // Update K2X GUI to display the update button
                    async_gui_OnNewVersionAvailable();
                    // Leaves state and updateResponseData in place for DownloadUpdateFile. No new
                    // time stamp is written, so this result does not postpone the next scheduled
                    // check.
                    return;

                case REQUEST_TYPE.UAPI_CMD__MISSING:
                default:
                    ResetUpdate();
                    return;
            }
            SendUpdateState();
        }

        private void RequestFromUpdateServer()
        {
            // Formatted first and wrapped in braces afterwards, because literal braces inside the
            // format string would be read as placeholders. For example, state 20 and version
            // 2003015 give "c":20 and "v":2003015, followed by the stored ID as "u".
            string json_data = "\"c\":{0},\"v\":{1},\"u\":\"{2}\"";
            json_data = string.Format(json_data,
                                    (int)state,
                                    appVersionInteger,
                                    registry_UUID);
            json_data = "{" + json_data + "}";

            // The client and its handlers are created once per check and reused for the chained
            // second request, so the handlers are never attached twice.
            if (wc == null)
            {
                wc = new WebClient();
                wc.UploadProgressChanged += new UploadProgressChangedEventHandler(UploadStringProgressCallback);
                wc.UploadStringCompleted += new UploadStringCompletedEventHandler(UploadStringCallbackCompleted);
            }

            // Request information from the update API server (similar to a browser doing an HTTP request)
            wc.Headers[HttpRequestHeader.UserAgent] = "Keys2XInput " + appVersion;
            wc.Headers[HttpRequestHeader.ContentType] = "application/json;charset=UTF-8";
            wc.Headers[HttpRequestHeader.Accept] = "application/json";

            // The Accept-Language header carries three items: the OS UI language, the machine's
            // ISO3 region code and the local base UTC offset, for example "en,deu,01:00:00;" at
            // UTC+1. Despite its name, currentDateInUTC holds that offset, not a date.
            string installedUIC = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.ToLower();
            string geoLocation = K2XCommon.GetMachineGeoInformation(WinAPI.SysGeoType.GEO_ISO3).ToLower();
            string currentDateInUTC = System.TimeZoneInfo.Local.BaseUtcOffset.ToString();
            wc.Headers[HttpRequestHeader.AcceptLanguage] = installedUIC + "," + geoLocation + "," + currentDateInUTC + ";";
            
            try
            {
                // The new-installation notice goes to the install endpoint, and the version query
                // goes to the update endpoint.
                if (state == REQUEST_TYPE.UAPI_CMD__NEW_INSTALLATION)
                {
                    wc.UploadStringAsync(new Uri(K2X_INSTALL_API), json_data);
                }
                else
                {
                    wc.UploadStringAsync(new Uri(K2X_UPDATE_API), json_data);
                }
            }
            catch (Exception e)
            {
                // Only errors raised before sending land here, such as a malformed URI built from
                // the UpdateServer setting; network failures arrive in the completion callback
                // instead.
                string err = string.Format("[x] Error: {0}.\r\n", e.ToString());
                OnErrorInUpdate(err);
                return;
            }
        }

        private void UploadStringProgressCallback(object sender, UploadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Completion point of each request. A cancelled or failed request ends the check through
        /// OnErrorInUpdate. The new-installation reply body is ignored; only a GET_NEW_VERSION
        /// reply is parsed.
        /// </summary>
        private void UploadStringCallbackCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            string s;
            if (e.Cancelled || e.Error != null)
            {
                string e_error = (e.Error != null) ? e.Error.ToString() : "";
                s = string.Format("[x] Error: {0}.\r\n", e_error);
                OnErrorInUpdate(s);
                return;
            }

            switch (state)
            {
                case REQUEST_TYPE.UAPI_CMD__NEW_INSTALLATION:
                    break;

                case REQUEST_TYPE.UAPI_CMD__GET_NEW_VERSION:
                    // Parse json response
                    try
                    {
                        updateResponseData = JsonSerializer.Deserialize<NewVersionResult>(e.Result);
                    }
                    catch (Exception excep)
                    {
                        s = string.Format("[x] Error: parsing json data: {0}.\r\n", excep.ToString());
                        OnErrorInUpdate(s);
                        return;
                    }

                    // Deserialize returns null rather than throwing when the body is the JSON
                    // literal null.
                    if (updateResponseData == null)
                    {
                        s = string.Format("[x] Error parsing json data.\r\n");
                        OnErrorInUpdate(s);
                        return;
                    }
                    break;

                case REQUEST_TYPE.UAPI_CMD__MISSING:
                default:
                    ResetUpdate();
                    return;
            }

            VerifyUpdateState();
        }

        /// <summary>
        /// Requires updateResponseData from a check that announced a newer version. Any earlier
        /// client is disposed first, and its replacement serves as the busy flag until the download
        /// completes.
        /// </summary>
        public void DownloadUpdateFile()
        {
            if (wc != null)
            {
                wc.Dispose();
                wc = null;
            }

            // Initiate download
            wc = new WebClient();

            // GitHub downloads need a UserAgent 
            wc.Headers[HttpRequestHeader.UserAgent] = USER_AGENT_FILE_DOWNLOAD;

            // Optional (helps developers identify users)
            if (updateResponseData.download.ToLower().Contains("vendor.example"))
            {
                wc.Headers[HttpRequestHeader.Referer] = "www.vendor.example";
            }

            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadFileProgressCallback);
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallbackCompleted);

            string s = string.Format("[ ] Downloading Update {0}.\r\n", updateResponseData.version);
            async_gui_log_add(s);

            try
            {
                // GetTempFileName creates an empty file with a unique name. The download
                // overwrites it, and the path is kept for SignatureCheck and InstallUpdate.
                localDownloadPath = Path.GetTempFileName();
                wc.DownloadFileAsync(new System.Uri(updateResponseData.download), localDownloadPath);
            }
            catch (Exception e)
            {
                s = string.Format("[x] Error: {0}.\r\n", e.ToString());
                OnErrorInUpdate(s);
                // Both the check state is reset and the form is notified, the same as for a
                // download that fails asynchronously.
                async_gui_OnNewVersionDownloadError();
            }
        }

        private void DownloadFileProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
            async_gui_set_progressbar(e.ProgressPercentage);
        }

        /// <summary>
        /// The client is disposed first, so a new check can start whatever the outcome. A user
        /// cancel only logs and resets, while a real error also sets the 24-hour delay; the form is
        /// notified in both cases.
        /// </summary>
        private void DownloadFileCallbackCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (wc != null)
            {
                wc.Dispose();
                wc = null;
            }

            string s;
            if (e.Cancelled || e.Error != null)
            {
                string e_error = (e.Error != null) ? e.Error.ToString() : "";
                s = string.Format("[x] Error: {0}.\r\n", e_error);

                if (e.Cancelled)
                {
                    async_gui_log_add(s);
                    ResetUpdate(); // UI State
                }
                else
                {
                    OnErrorInUpdate(s);
                }
                async_gui_OnNewVersionDownloadError();
                return;
            }
            
            // Success means only that the file arrived; SignatureCheck must pass before
            // InstallUpdate runs it.
            s = string.Format("[ ] Downloading Update {0} completed.\r\n", updateResponseData.version);
            async_gui_log_add(s);

            async_gui_OnNewVersionDownloadSuccess();
        }

        /// <summary>
        /// Hashes the downloaded file with SHA-512 and checks the hash against the server's base64
        /// signature, using PUBLIC_RSA_KEY and PKCS#1 v1.5 padding. On failure, OnErrorInUpdate
        /// clears localDownloadPath and updateResponseData, so InstallUpdate is only usable after a
        /// true result.
        /// </summary>
        public bool SignatureCheck()
        {
            async_gui_log_add("[ ] Verifying signature.\r\n");

            using (HashAlgorithm hashAlgorithm = SHA512.Create())
            {
                using (RSA rsa = new RSACryptoServiceProvider())
                {
                    try
                    {
                        rsa.FromXmlString(PUBLIC_RSA_KEY);

                        // Read the file and create the hash
                        byte[] hashvalue;
                        // The file is hashed as a stream, so its size does not bound memory use,
                        // and the handle is closed before the installer can be started.
                        using (Stream fs = new FileStream(localDownloadPath, FileMode.Open, FileAccess.Read))
                            hashvalue = hashAlgorithm.ComputeHash(fs);

                        var decVal = Convert.FromBase64String(updateResponseData.signature);
                        if (rsa.VerifyHash(hashvalue, decVal, HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1))
                        {
                            async_gui_log_add("[!] Correct signature.\r\n");
                            return true;
                        }
                        else
                        {
                            // Verification failed
                            string s = string.Format("[x] Incorrect signature.\r\n");
                            OnErrorInUpdate(s);
                            return false;
                        }
                    }
                    catch (Exception e)
                    {
                        string s = string.Format("[x] Incorrect signature.\r\n[x] Error: {0}.\r\n", e.Message);
                        OnErrorInUpdate(s);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Checks a news item's html against its signature, as SignatureCheck checks a download:
        /// SHA-512 and RSA PKCS#1 v1.5 under PUBLIC_RSA_KEY. Any error counts as a failed check.
        /// </summary>
        public static bool CheckSignature(string html, string signature)
        {
            try
            {
                using (RSA rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PUBLIC_RSA_KEY);
                    // VerifyData hashes the UTF-8 bytes itself, so the html must match the signed
                    // text byte for byte, including line endings.
                    return rsa.VerifyData(System.Text.Encoding.UTF8.GetBytes(html), Convert.FromBase64String(signature), HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the verified installer without waiting for it; true means only that a process was
        /// started.
        /// </summary>
        public bool InstallUpdate()
        {
            // Run installer
            string s = string.Format("[!] Installing Update: {0}.\r\n", updateResponseData.version);
            async_gui_log_add(s);

            try
            {
                ProcessStartInfo info = new ProcessStartInfo(localDownloadPath);
                // With UseShellExecute false, the file is started directly as an executable rather
                // than through the shell's file associations.
                info.UseShellExecute = false;

                if (Process.Start(info) == null)
                {
                    OnErrorInUpdate("[x] Error: Could not start the installer.\r\n");
                    return false;
                }
            }
            catch (Exception e)
            {
                s = string.Format("[x] Error: {0}.\r\n", e.Message);
                OnErrorInUpdate(s);
                return false;
            }

            return true;
        }
    }
}
