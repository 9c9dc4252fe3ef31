/*
 * Hosts the main window that edits an INI profile, keeps a separate core process running and
 * informed of it, and drives the update and news checks. On load it reads the active profile path
 * and settings from the registry, parses the profile into profile_main and clones it into
 * profile_pending, shapes and themes the window, shows the first page, and finds or starts the
 * core. Pages are created on first use, one per Page value, and each edits profile_pending. Apply
 * writes profile_pending to disk, copies it back into profile_main, and then either restarts the
 * core or hands it the profile again, while Undo re-clones profile_main. A timer polls the core's
 * state, and a status message from the core refreshes it at once; another process can pass a
 * profile path in through WM_COPYDATA. Colour, font and language changes are pushed from here to
 * every created page, every open dialog and the news window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using gui_controls;
using IniParser;
using IniParser.Model;

namespace keys2xinput_gui
{
    /// <summary>
    /// The main window: a borderless, rounded window with its own title bar (the active profile's
    /// name and the title buttons), a row of nav buttons and the page that edits the profile.
    /// Edits of a page stay pending in profile_pending until Apply writes them to core_config.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// ColorMode values double as indexes into the cm_ palette arrays: Light is 0 and Dark is
        /// 1, so 1 - colorMode flips between them.
        /// </summary>
        public enum ColorMode { Light = 0, Dark }

        // Palettes, indexed by colorMode.
        public Color[] cm_foreground = { Color.FromArgb(38, 36, 43), Color.FromArgb(240, 240, 240) };
        public Color[] cm_background = { Color.White, Color.FromArgb(38, 36, 43) };
        public Color[] cm_foreground_non_selected = { Color.FromArgb(128, 126, 138), Color.FromArgb(150, 148, 160) };
        /// <summary>
        /// The bind-button colours are the reverse of the background: the light mode's entry is the
        /// dark background colour, and the dark mode's entry is near white.
        /// </summary>
        public Color[] cm_bind_buttons_background = { Color.FromArgb(38, 36, 43), Color.FromArgb(230, 230, 235) };
        public Color[] cm_bind_buttons_hover = { Color.FromArgb(72, 70, 82), Color.FromArgb(200, 200, 210) };

        /// <summary>
        /// Used directly as an index into every cm_ array, so it must stay 0 or 1.
        /// </summary>
        public int colorMode = (int)ColorMode.Light;
        public K2XLanguage K2XLang;
        /// <summary>
        /// 8.25 is the base size; SetFontMode grows the title font by the difference between this
        /// value and 8.25.
        /// </summary>
        public float customFontSize = 8.25f;

        /// <summary>
        /// Path of the active profile file; ProfileText holds its file name without extension for
        /// the title.
        /// </summary>
        public string core_config = string.Empty;
        /// <summary>
        /// Window handle of the core; IntPtr.Zero means no core was found, and every message to the
        /// core is skipped then.
        /// </summary>
        public IntPtr core_hWnd = IntPtr.Zero;
        /// <summary>
        /// The user's on/off choice, sent again with every HandProfileToCore, so it carries over to
        /// a restarted core.
        /// </summary>
        public bool core_remap_enabled = true;
        public bool b_first_install;
        /// <summary>
        /// Set when a page's changes are merged into profile_pending, and cleared by Apply, by Undo
        /// and by loading another profile.
        /// </summary>
        public bool bHasSettingsChanges;
        public string ProfileText = string.Empty;

        public K2XUpdate k2x_update;
        public news_items.NewsItems news;
        private news_items.NewsWindow news_window;

        /// <summary>The program's number on the news server.</summary>
        private const int K2X_NEWS_PRODUCT_ID = 1;

        private const int TITLE_HEIGHT = 30;
        private const float DEFAULT_FONT_SIZE_TITLE = 12.5f;

        /// <summary>
        /// Values index the pages array and, for the first six, nav_buttons; Profiles has no nav
        /// button, and NUM_PAGES sizes pages at seven.
        /// </summary>
        private enum Page { LeftStick = 0, RightStick, Dpad, Buttons, Options, Expert, Profiles, NUM_PAGES }

        /// <summary>
        /// profile_main mirrors the saved file; profile_pending holds merged but unsaved edits and
        /// starts as a clone of profile_main.
        /// </summary>
        private IniData profile_main = new IniData();
        private IniData profile_pending = new IniData();
        /// <summary>The codes of the languages, as K2XLangSupport.GetLanguage lists them.</summary>
        public List<string> lang_supported = new List<string>();

        /// <summary>
        /// Filled by ShowPage on first use; a created page is kept for the window's life, so its
        /// controls survive page switches.
        /// </summary>
        private readonly UCBase[] pages = new UCBase[(int)Page.NUM_PAGES];
        private UCBase current_page;

        private RoundButton[] nav_buttons;
        private Func<UpdateText, string> update_line;
        private ToolTip title_tooltip = new ToolTip();
        private Font TitleFont;
        private bool bProfileHover;
        /// <summary>
        /// Window-relative mouse position where a title-bar drag began; Point.Empty means no drag
        /// is in progress.
        /// </summary>
        private Point dragStart;
        /// <summary>
        /// Set when a page that needs a core restart is left with changes, so Apply restarts the
        /// core even if the page shown at that point doesn't need it.
        /// </summary>
        private bool bPendingRestart;
        /// <summary>
        /// True while the active profile couldn't be read; UpdateStatus then shows the profile
        /// error ahead of any core state.
        /// </summary>
        private bool bProfileError;

        /// <summary>A profile file given on the command line, imported and activated at start.</summary>
        private readonly string import_profile;

        public MainForm()
        {
            InitializeComponent();

            // In the order of Page.
            this.nav_buttons = new RoundButton[] { bt_left_stick, bt_right_stick, bt_dpad_hat, bt_buttons, bt_options, bt_expert };

            // The tooltip is created by this window rather than the designer container, so it is
            // disposed here.
            this.Disposed += new EventHandler(MainForm_Disposed);

            // Both delays are in milliseconds.
            title_tooltip.InitialDelay = 200;
            title_tooltip.ReshowDelay = 200;
            title_tooltip.IsBalloon = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the components exist before the path
        /// is stored.
        /// </summary>
        public MainForm(string import_profile) : this()
        {
            this.import_profile = import_profile;
        }

        private void MainForm_Disposed(object sender, EventArgs e)
        {
            title_tooltip.Dispose();
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event before MainForm_Load2 runs.
            base.OnLoad(e);
            MainForm_Load2();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        private void MainForm_Load2()
        {
            bool bIsFirstGUITypeUpgrade = false;
            // Setup fills core_config with the active profile path and returns whether this is a
            // first install; the flag it sets forces a GUI type check of that profile below.
            b_first_install = K2XRegistry.Setup(ref core_config, ref bIsFirstGUITypeUpgrade);

            colorMode = K2XRegistry.GetColorMode();
            string lang = "en";
            K2XRegistry.GetLanguage(ref lang);
            // Besides returning the texts, GetLanguage fills lang_supported with the available
            // language codes.
            K2XLang = K2XLangSupport.GetLanguage(lang, ref lang_supported);

            ProfileText = Path.GetFileNameWithoutExtension(core_config);
            try
            {
                // Profiles are read and written as ASCII here and in every other profile read or
                // write in this class.
                profile_main = new FileIniDataParser().ReadFile(core_config, System.Text.Encoding.ASCII);
                VerifyGUIType(core_config, ref profile_main, bIsFirstGUITypeUpgrade);
            }
            catch (Exception)
            {
                // On any read error the window still opens, with an empty profile, and the status
                // line reports the profile error.
                profile_main = new IniData();
                bProfileError = true;
            }
            // The clone keeps edits to profile_pending away from profile_main until Apply.
            profile_pending = (IniData)profile_main.Clone();

            // Same outline as the dialogs.
            IntPtr ptr = WinAPI.CreateRoundRectRgn(0, 0, this.Width, this.Height, 24, 24);
            // 24 is the width and height of the ellipse that rounds each corner; the GDI region
            // handle is released once the Region has been built from it.
            this.Region = Region.FromHrgn(ptr);
            WinAPI.DeleteObject(ptr);

            // Theme, font and language are set before ShowPage, which colours the nav buttons from
            // the current colorMode.
            SetColorMode();
            SetFontMode();
            SetLanguageMode();

            ShowPage(Page.LeftStick);

            // StartCore can block for up to about five seconds while it waits for a newly started
            // core.
            StartCore();
            // From here on, the status line is refreshed on every tick.
            timer_status.Start();

            // Mono answers InvokeRequired false for a control without a handle, whatever the
            // thread: the hidden log and progress bar get theirs before the update check's workers.
            IntPtr handle = tb_update_log.Handle;
            handle = pb_download.Handle;
            k2x_update = new K2XUpdate();
            k2x_update.MForm = this;
            bool bAutoUpdate = true;
            // The registry fills the update object's identifier, last check time, interval and
            // installed version, and whether checks run automatically.
            K2XRegistry.GetUpdateVars(ref k2x_update.registry_UUID, ref bAutoUpdate, ref k2x_update.registry_lastUpdateCheck,
                ref k2x_update.registry_updateInterval, ref k2x_update.registry_uinst_version);

            news = new news_items.NewsItems();
            news.MForm = this;
            // The news component reaches the window only through these callbacks; each one reads
            // its value when called, so later colour or language changes are picked up.
            news.cbDebugLog = s => tb_update_log.AppendText(s);
            news.cbOnNewsUpdated = OnNewsUpdated;
            news.cbCloseNews = () => news_window?.Close();
            news.cbGetColorMode = () => colorMode;
            news.cbGetLanguage = () => K2XLang.ISO_639_1;
            // The UUID callback has a ref parameter, so the lambda is written with an explicit ref
            // signature and assigns the update object's registry identifier to it.
            news.cbGetUUID = (ref string uuid) => uuid = k2x_update.registry_UUID;
            news.cbGetSaveFolder = K2XFolder.GetDefaultIniFolder;
            news.cbGetServerDNS = () => Properties.Settings.Default.UpdateServer;
            news.cbGetProductID = () => K2X_NEWS_PRODUCT_ID;
            news.cbGetProductName = () => K2XCommon.K2X_GUI_TITLE_NAME;
            news.cbGetMachineGeoInformation = () => K2XCommon.GetMachineGeoInformation(WinAPI.SysGeoType.GEO_ISO3);
            news.cbGetNewsEnabled = K2XRegistry.GetNewsAutoUpdate;
            news.cbGetLastNewsCheck = K2XRegistry.GetNewsLastUpdateCheck;
            news.cbSetLastNewsCheck = K2XRegistry.SetNewsLastUpdateCheck;
            news.cbGetUpdateNewsInterval = K2XRegistry.GetNewsUpdateInterval;
            news.cbSetUpdateNewsInterval = K2XRegistry.SetNewsUpdateInterval;
            news.cbOpenBrowser = K2XCommon.LaunchWebsite;
            news.cbCheckSignature = K2XUpdate.CheckSignature;
            // Mono raises Load before the window's handle is finished and answers InvokeRequired
            // false on every thread until then, so the update check and the news start after it.
            BeginInvoke((MethodInvoker)(() =>
            {
                // With automatic updates off, only news is loaded; CheckForUpdateNow can still
                // check on demand.
                if (bAutoUpdate)
                    k2x_update.StartUpdateCheck();
                news.LoadNews();
            }));

            // A later start with a profile file hands it to this window (Program).
            System.Text.StringBuilder class_name = new System.Text.StringBuilder(256);
            // The class name is copied into a buffer of 256 characters and stored, so a later
            // start can find this window.
            WinAPI.GetClassName(this.Handle, class_name, class_name.Capacity);
            K2XRegistry.SetGuiClassName(class_name.ToString());

            // Once the window is up.
            if (import_profile != null)
                BeginInvoke((MethodInvoker)(() => ImportProfile(import_profile)));
        }

        /// <summary>
        /// Imports the profile file and makes it the active profile, through the profile page.
        /// </summary>
        private void ImportProfile(string path)
        {
            // ShowPage first merges any pending changes of the page being left, as it does for any
            // page switch.
            ShowPage(Page.Profiles);
            UCManageProfiles profiles = (UCManageProfiles)current_page;
            // The page lists the profiles once it has loaded.
            profiles.CreateControl();
            // Activation runs only when SetupImportProfile returns true.
            if (profiles.SetupImportProfile(path))
                profiles.SetupActivateSelected();
        }

        /// <summary>
        /// The news button shows the unread count; an unread forced item opens the news window.
        /// </summary>
        private void OnNewsUpdated(int unread, bool unreadForced)
        {
            // Zero unread leaves the button without text; for example, 3 unread shows "3".
            bt_news.Text = (unread > 0) ? unread.ToString() : string.Empty;
            if (unreadForced)
                OpenNews();
        }

        private void OpenNews()
        {
            // Only one news window exists at a time; a second request brings the open one forward.
            if (news_window != null)
            {
                news_window.Activate();
                return;
            }
            news_window = new news_items.NewsWindow(news);
            // The handler clears news_window, so the next request creates a fresh window.
            news_window.FormClosed += new FormClosedEventHandler(news_window_FormClosed);
            // The window is shown with this form as its owner, so it is minimized and closed along
            // with it.
            news_window.Show(this);
        }

        private void news_window_FormClosed(object sender, FormClosedEventArgs e)
        {
            news_window = null;
        }

        /// <summary>
        /// Finds the core, or starts it from the program's folder, and hands it the profile.
        /// </summary>
        private void StartCore()
        {
            // A core that is already running is reused instead of starting a second one.
            core_hWnd = K2XCoreClient.FindCore();
            if (core_hWnd == IntPtr.Zero)
            {
                try
                {
                    // CodeBase is a file URI; its LocalPath gives the program's folder, where the
                    // core executable is expected.
                    string folder = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine(folder, K2XCommon.K2X_CORE_APP_NAME)) { UseShellExecute = false });
                    // Polls up to 50 times at 100 ms, at most about five seconds, and stops as
                    // soon as the core's window appears.
                    for (int i = 0; i < 50 && core_hWnd == IntPtr.Zero; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        core_hWnd = K2XCoreClient.FindCore();
                    }
                }
                catch (Exception)
                {
                    // A failed start leaves no core; HandProfileToCore then only refreshes the
                    // status line.
                    core_hWnd = IntPtr.Zero;
                }
            }
            // Runs whether or not a core was found, so the status line is refreshed either way.
            HandProfileToCore();
        }

        private void RestartCore()
        {
            // Waits, again for up to about five seconds, until the old core's window is gone, so
            // StartCore doesn't find and reuse the closing core.
            if (core_hWnd != IntPtr.Zero)
            {
                K2XCoreClient.CloseCore(core_hWnd);
                for (int i = 0; i < 50 && K2XCoreClient.FindCore() != IntPtr.Zero; i++)
                    System.Threading.Thread.Sleep(100);
            }
            StartCore();
        }

        /// <summary>
        /// The core reads the active profile again and gets the user's on/off choice. A core that
        /// runs elevated can't be reached.
        /// </summary>
        public void HandProfileToCore()
        {
            // The order is fixed: the profile path is copied first, then the core is told to
            // reload its config, then it gets the on/off choice.
            if (core_hWnd != IntPtr.Zero)
            {
                if (!K2XCommon.SendMessageMarshaled_SetCopyProfile(core_hWnd, core_config))
                {
                    // When the copy fails, UpdateStatus is skipped, so this message stays until
                    // the next status refresh replaces it.
                    lb_status.Text = K2XLang.mainformText.lb_status + " " + K2XLang.mainformText.lb_err_core;
                    return;
                }
                K2XCoreClient.UpdateConfig(core_hWnd);
                K2XCoreClient.SetCoreEnabled(core_hWnd, core_remap_enabled);
            }
            UpdateStatus();
        }

        /// <summary>
        /// Reads the core's state into the status line; a core that started since is handed the
        /// profile.
        /// </summary>
        private void UpdateStatus()
        {
            // Compared with core_hWnd to notice a core that has started, quit or restarted since
            // the last check.
            IntPtr hWnd = K2XCoreClient.FindCore();
            if (hWnd != core_hWnd)
            {
                core_hWnd = hWnd;
                if (hWnd != IntPtr.Zero)
                {
                    // HandProfileToCore ends in UpdateStatus; core_hWnd now equals the handle
                    // found, so that second call reads the state and the recursion stops there.
                    HandProfileToCore();
                    return;
                }
            }

            MainformText text = K2XLang.mainformText;
            if (bProfileError)
            {
                lb_status.Text = text.lb_err_find_profile;
                return;
            }
            // A core that has quit lands here, since core_hWnd was set to Zero above.
            if (core_hWnd == IntPtr.Zero)
            {
                lb_status.Text = text.lb_status + " " + text.lb_err_core;
                return;
            }
            // The core's state, with a bind dialog's pause; core_remap_enabled is the user's choice.
            if (!K2XCoreClient.GetCoreEnabled(core_hWnd))
            {
                lb_status.Text = text.lb_status + " " + text.lb_core_disabled;
                return;
            }

            StatusesText statuses = K2XLang.statusesText;
            // Any status code without its own case, including unknown values, shows status_FFFF.
            int status = K2XCoreClient.GetStatus(core_hWnd);
            string s;
            switch (status)
            {
                case K2XCommon.K2X_STATUS_OK:
                    // Only the OK state shows a number: the player slot the core reports.
                    s = K2XCoreClient.GetPlayerNumber(core_hWnd).ToString();
                    break;
                case K2XCommon.K2X_STATUS_VIGEM_NOT_PLAYER_1:
                    s = statuses.status_1;
                    break;
                case K2XCommon.K2X_STATUS_VIGEM_FATAL:
                    s = statuses.status_2;
                    break;
                case K2XCommon.K2X_STATUS_VIGEM_CONNECT_ERROR:
                    s = statuses.status_3;
                    break;
                case K2XCommon.K2X_STATUS_VIGEM_CANT_ADD_CONTROLLER:
                case K2XCommon.K2X_STATUS_VIGEM_CANT_RETRIEVE_INDEX:
                case K2XCommon.K2X_STATUS_VIGEM_PLAYER_OUT_OF_RANGE:
                case K2XCommon.K2X_STATUS_VIGEM_CANT_SET_INITIAL_STATE:
                    s = statuses.status_4_5_7_8;
                    break;
                case K2XCommon.K2X_STATUS_VIGEM_AFTER_API_USAGE_FAIL:
                    s = statuses.status_6;
                    break;
                case K2XCommon.K2X_STATUS_CANT_HOOK_INPUT:
                    s = statuses.status_9;
                    break;
                default:
                    s = statuses.status_FFFF;
                    break;
            }
            lb_status.Text = text.lb_status + " " + s;
        }

        protected override void WndProc(ref Message m)
        {
            // This message refreshes the status line at once, instead of waiting for the timer.
            if (m.Msg == K2XCommon.WM_K2X__GUI_UPDATE_STATUS)
            {
                UpdateStatus();
                return;
            }
            // Only WM_COPYDATA with the profile-file marker in wParam is handled here; other
            // copy-data messages go on to base.WndProc.
            if (m.Msg == WinAPI.WM_COPYDATA && m.WParam == (IntPtr)K2XCommon.WM_COPYDATA__WPARAM__K2X_FILE)
            {
                ImportProfile(K2XCommon.SendMessageMarshaled_GetCopyProfile(m.LParam));
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                Activate();
                // A result of 1 tells the sender that the file was taken.
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Turns remapping off and on.
        /// </summary>
        private void bt_shutdown_Click(object sender, EventArgs e)
        {
            // Without a core the toggle is ignored, so core_remap_enabled keeps the last choice.
            if (core_hWnd == IntPtr.Zero)
                return;
            core_remap_enabled = !core_remap_enabled;
            K2XCoreClient.SetCoreEnabled(core_hWnd, core_remap_enabled);
            UpdateStatus();
        }

        private UCBase CreatePage(Page page)
        {
            switch (page)
            {
                case Page.LeftStick:
                case Page.RightStick:
                    UCConfigStick stick = new UCConfigStick();
                    // Both stick pages use the same control, told apart only by this flag.
                    stick.bIsLeftThumbStick = (page == Page.LeftStick);
                    return stick;
                case Page.Dpad:
                    return new UCConfigDpad();
                case Page.Buttons:
                    return new UCConfigButtons();
                case Page.Options:
                    return new UCConfigOptions();
                case Page.Expert:
                    return new UCConfigExpert();
                // Profiles falls to the default branch, as does any value without its own case.
                default:
                    return new UCManageProfiles();
            }
        }

        /// <summary>
        /// Leaves the current page, keeping its changes pending, and shows the page given.
        /// </summary>
        private void ShowPage(Page page)
        {
            if (current_page != null)
            {
                // A page without changes leaves profile_pending untouched.
                if (current_page.HasChanges())
                {
                    current_page.MergeChanges(ref profile_pending);
                    bHasSettingsChanges = true;
                    bPendingRestart |= current_page.NeedRestart();
                }
                // UnLoad runs before the page is taken off the panel; the page object itself stays
                // in pages.
                current_page.UnLoad();
                pn_page.Controls.Remove(current_page);
            }

            UCBase uc = pages[(int)page];
            if (uc == null)
            {
                uc = pages[(int)page] = CreatePage(page);
                uc.Location = Point.Empty;
                // OnInitOnce runs only when a page is first created.
                uc.OnInitOnce(this);
            }
            current_page = uc;
            pn_page.Controls.Add(uc);
            // Every display, new or reused, reloads the page from profile_pending, so it shows
            // edits merged from other pages.
            uc.OnSetProfile(ref profile_pending);

            for (int i = 0; i < nav_buttons.Length; i++)
            {
                // The button of the page shown is disabled to mark it; for Profiles, index 6, no
                // button matches and all six stay enabled.
                nav_buttons[i].Enabled = (i != (int)page);
                K2XColor.SetColor_MainMenuButton(this, ref nav_buttons[i]);
            }
        }

        /// <summary>
        /// Apply: the page's changes join the pending ones, and all of them are written to the
        /// active profile.
        /// </summary>
        public void SettingsApplyChange()
        {
            // The page shown may hold edits that are not merged yet, because merging otherwise
            // happens only when a page is left.
            current_page.MergeChanges(ref profile_pending);
            try
            {
                // On a write error the pending changes, bHasSettingsChanges and bPendingRestart
                // keep their values, so Apply can be tried again.
                new FileIniDataParser().WriteFile(core_config, profile_pending, System.Text.Encoding.ASCII);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, K2XLang.genericText.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // profile_main gets its own clone, so later edits to profile_pending don't change the
            // saved state.
            profile_main = (IniData)profile_pending.Clone();
            bHasSettingsChanges = false;
            // Read before it is cleared, and combined with the current page's own need.
            bool bRestart = bPendingRestart || current_page.NeedRestart();
            bPendingRestart = false;
            current_page.OnSetProfile(ref profile_main);

            // A restart goes through StartCore, which hands the new core the profile; otherwise
            // the running core just reloads it.
            if (bRestart)
                RestartCore();
            else
                HandProfileToCore();
        }

        /// <summary>
        /// Undo: every pending change is dropped and the page shows the saved profile again.
        /// </summary>
        public void SettingsCancelChange()
        {
            profile_pending = (IniData)profile_main.Clone();
            bHasSettingsChanges = false;
            bPendingRestart = false;
            // The page's unmerged edits are dropped too, since it reloads from profile_main.
            current_page.OnSetProfile(ref profile_main);
        }

        /// <summary>
        /// Makes the file the active profile. When it can't be read, false is returned and the
        /// old profile stays active.
        /// </summary>
        public bool LoadNewProfile(string path)
        {
            IniData data;
            try
            {
                // The file is parsed and its GUI type checked before any state changes, so on
                // failure the old profile, path and registry entry stay as they were.
                data = new FileIniDataParser().ReadFile(path, System.Text.Encoding.ASCII);
                VerifyGUIType(path, ref data, false);
            }
            catch (Exception)
            {
                // No error is shown here; the status line is refreshed and the caller gets false.
                UpdateStatus();
                return false;
            }

            core_config = path;
            bProfileError = false;
            // Stored so the next start opens this profile.
            K2XRegistry.SetCurrentConfigLocation(core_config);
            ProfileText = Path.GetFileNameWithoutExtension(core_config);
            InvalidateTitle();

            profile_main = data;
            profile_pending = (IniData)profile_main.Clone();
            bHasSettingsChanges = false;
            bPendingRestart = false;
            // current_page is null until the first page has been shown.
            if (current_page != null)
                current_page.OnSetProfile(ref profile_pending);
            HandProfileToCore();
            return true;
        }

        /// <summary>
        /// A profile whose stored GUI type no longer fits its values, or any profile on the first
        /// start after an upgrade from a very old version, gets the most restrictive type its
        /// values fit, and is saved.
        /// </summary>
        private static void VerifyGUIType(string path, ref IniData profile, bool bForce)
        {
            // With bForce false, a profile whose type already fits is left as read and isn't
            // written.
            if (!bForce && IniHelpers.IsIniGUITypeCorrect(ref profile))
                return;
            // The minimal type is computed from the profile's values and written into the profile
            // passed by ref, which the caller then uses.
            IniHelpers.SetIniGUIType__forcedChange(ref profile, IniHelpers.GetIniGUITypeMinimal(ref profile));
            try
            {
                new FileIniDataParser().WriteFile(path, profile, System.Text.Encoding.ASCII);
            }
            catch (Exception)
            {
                // A profile that can't be written is still used as corrected.
            }
        }

        public void SetColorMode()
        {
            // Each colour is picked from its palette by colorMode.
            this.BackColor = cm_background[colorMode];
            pn_page.BackColor = cm_background[colorMode];
            lb_status.ForeColor = cm_foreground[colorMode];
            lb_update.ForeColor = cm_foreground[colorMode];
            // The visit link keeps the same colour in both modes.
            lb_visit.LinkColor = Color.Coral;
            K2XColor.SetColor_NavButton(this, ref bt_install);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_close);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_minimize);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_color_mode);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_info);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_shutdown);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_profiles);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_settings);
            K2XColor.SetColor_TitleMenuButton(this, ref bt_news);
            K2XColor.SetColor_MainMenuButton(this, ref bt_left_stick);
            K2XColor.SetColor_MainMenuButton(this, ref bt_right_stick);
            K2XColor.SetColor_MainMenuButton(this, ref bt_dpad_hat);
            K2XColor.SetColor_MainMenuButton(this, ref bt_buttons);
            K2XColor.SetColor_MainMenuButton(this, ref bt_options);
            K2XColor.SetColor_MainMenuButton(this, ref bt_expert);
            // Invalidate(true) repaints the child controls as well.
            Invalidate(true);
        }

        public void SetFontMode()
        {
            // Only the size changes; family, style and unit stay those of the current font.
            this.Font = new Font(this.Font.FontFamily, customFontSize, this.Font.Style, this.Font.Unit, 0);
            // The previous title font is disposed before it is replaced.
            if (TitleFont != null)
                TitleFont.Dispose();
            // The title grows with the custom size: with customFontSize 10.25 the title is 12.5 +
            // 10.25 - 8.25 = 14.5.
            TitleFont = new Font("Century Gothic", DEFAULT_FONT_SIZE_TITLE + customFontSize - 8.25f, FontStyle.Bold, this.Font.Unit, 0);
        }

        public void SetLanguageMode()
        {
            // One direction, taken from the language's RTL flag, is used for every labelled
            // control.
            RightToLeft rtl = K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_left_stick.Text = K2XLang.mainformText.bt_left_stick;
            bt_right_stick.Text = K2XLang.mainformText.bt_right_stick;
            bt_dpad_hat.Text = K2XLang.mainformText.bt_dpad_hat;
            bt_buttons.Text = K2XLang.mainformText.bt_buttons;
            bt_options.Text = K2XLang.mainformText.bt_options;
            bt_expert.Text = K2XLang.mainformText.bt_expert;
            bt_left_stick.RightToLeft = rtl;
            bt_right_stick.RightToLeft = rtl;
            bt_dpad_hat.RightToLeft = rtl;
            bt_buttons.RightToLeft = rtl;
            bt_options.RightToLeft = rtl;
            bt_expert.RightToLeft = rtl;
            lb_status.RightToLeft = rtl;
            lb_update.RightToLeft = rtl;
            bt_install.Text = K2XLang.updateText.bt_install;
            bt_install.RightToLeft = rtl;
            lb_visit.Text = K2XLang.updateText.lb_visit;
            // Re-evaluates the stored update text in the new language; with none stored, the line
            // is emptied.
            ShowUpdateLine(update_line);
            title_tooltip.SetToolTip(bt_minimize, K2XLang.mainformText.tooltip_minimize);
            title_tooltip.SetToolTip(bt_close, K2XLang.genericText.Close);
            title_tooltip.SetToolTip(bt_info, K2XLang.genericText.Information);
            title_tooltip.SetToolTip(bt_profiles, K2XLang.ConfigManageProfilesText.lb_title);
            title_tooltip.SetToolTip(bt_settings, K2XLang.DialogSettingsText.lb_title);
            // The title is painted rather than held in a control, so it is repainted to pick up
            // the new profile label.
            InvalidateTitle();
        }

        public void InvalidateTitle()
        {
            // Only the top strip, TITLE_HEIGHT pixels high, is repainted.
            Invalidate(new Rectangle(0, 0, this.Width, TITLE_HEIGHT));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // AntiAlias smooths the frame's arcs; ClearTypeGridFit renders the title text.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(e);

            // Skipped until the language and title font are set in MainForm_Load2; a paint before
            // then draws only the frame.
            if (K2XLang != null && TitleFont != null)
            {
                float left = bt_news.Left;
                // The title spans from x 8 to 8 pixels left of the news button: with bt_news.Left
                // at 400, the rectangle is 384 wide and ends at 392.
                RectangleF rectTitle = new RectangleF(8, 0, left - 16, TITLE_HEIGHT);
                using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter,
                    FormatFlags = K2XLang.RTL ? StringFormatFlags.DirectionRightToLeft : 0 })
                using (SolidBrush brush = new SolidBrush(bProfileHover ? cm_foreground_non_selected[colorMode] : cm_foreground[colorMode]))
                {
                    // The name switches to the non-selected colour while the profiles button is
                    // hovered.
                    e.Graphics.DrawString(K2XLang.mainformText.lb_profile + " " + ProfileText, TitleFont, brush, rectTitle, sf);
                }
            }

            // Title strip frame and window frame, as the dialogs draw theirs.
            using (Pen pen = new Pen(cm_background[1 - colorMode], 3.75f))
            using (GraphicsPath path = new GraphicsPath())
            {
                // The pen takes the other mode's background colour, so the frame contrasts: dark
                // in light mode, near white in dark mode; R matches the 24 of the window region.
                const float R = 24f;
                path.AddArc(0, 0, R, R, 180, 90);
                path.AddArc(this.Width - 2 - R, 0, R, R, 270, 90);
                path.AddArc(this.Width - 2 - R, this.Height - 2 - R, R, R, 0, 90);
                path.AddArc(0, this.Height - 2 - R, R, R, 90, 90);
                path.CloseFigure();
                e.Graphics.DrawPath(pen, path);
                // A line along the bottom of the title strip, at y 30.
                e.Graphics.DrawLine(pen, 0, TITLE_HEIGHT, this.Width, TITLE_HEIGHT);
            }
        }

        // The title bar moves the borderless window.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press inside the title strip starts a drag.
            if (e.Button == MouseButtons.Left && e.Y < TITLE_HEIGHT)
                dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // e is relative to the window, which moves with it, so the offset from dragStart is
            // the drag step: pressed at (100, 10) and moved to (130, 15), the window shifts 30
            // right and 5 down.
            if (e.Button == MouseButtons.Left && dragStart != Point.Empty)
                this.Location = new Point(this.Left + e.X - dragStart.X, this.Top + e.Y - dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends the drag.
            dragStart = Point.Empty;
        }

        /// <summary>
        /// A hovered title button shows the other mode's icons, which contrast with its hover
        /// colour; leaving restores them.
        /// </summary>
        private void bt_title_bar_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).ImageList = (colorMode == (int)ColorMode.Light) ? image_list_dmode : image_list_lmode;
        }

        public void bt_title_bar_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).ImageList = (colorMode == (int)ColorMode.Light) ? image_list_lmode : image_list_dmode;
        }

        /// <summary>
        /// The profiles button also marks the profile name in the title while it is hovered.
        /// </summary>
        public void bt_profile_button_MouseLeave(object sender, EventArgs e)
        {
            bt_title_bar_MouseLeave(sender, e);
            bProfileHover = false;
            InvalidateTitle();
        }

        private void bt_profiles_MouseEnter(object sender, EventArgs e)
        {
            bt_title_bar_MouseEnter(sender, e);
            bProfileHover = true;
            InvalidateTitle();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_minimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void bt_news_Click(object sender, EventArgs e)
        {
            OpenNews();
        }

        private void bt_profiles_Click(object sender, EventArgs e)
        {
            ShowPage(Page.Profiles);
        }

        /// <summary>
        /// Each nav button opens the page of its place in nav_buttons.
        /// </summary>
        private void nav_button_Click(object sender, EventArgs e)
        {
            // nav_buttons is in Page order, so a sender's index is its page: bt_dpad_hat at index
            // 2 gives Page.Dpad.
            ShowPage((Page)Array.IndexOf(nav_buttons, sender));
        }

        private void timer_status_Tick(object sender, EventArgs e)
        {
            // Each tick also notices a core that has started or quit since the last check.
            UpdateStatus();
        }

        private void lb_visit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            K2XCommon.LaunchWebsite("https://www.devstudio.example/keys2xinput/?utm_source=application&utm_medium=update");
        }

        private void bt_color_mode_Click(object sender, EventArgs e)
        {
            // Flips between 0 and 1, and the choice is stored at once.
            colorMode = 1 - colorMode;
            K2XRegistry.SetColorMode(colorMode);

            SetColorMode();
            // The pointer is still over the colour button, so its hover icons are reset for the
            // new mode.
            bt_title_bar_MouseEnter(sender, e);
            // Only pages created so far are recoloured; the others are still null.
            foreach (UCBase uc in pages)
            {
                if (uc != null)
                {
                    uc.SetColorMode();
                    uc.Invalidate(true);
                }
            }
            // Open dialogs that derive from DialogBase follow the new mode too.
            foreach (Form f in Application.OpenForms)
            {
                if (f is DialogBase d)
                {
                    d.SetColorMode();
                    d.Invalidate(true);
                }
            }
            news_window?.SetColorMode();
        }

        private void bt_settings_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed by the using block once closed.
            using (DialogSettings ds = new DialogSettings())
            {
                ds.MForm = this;
                ds.ShowDialog(this);
            }
        }

        /// <summary>
        /// Stores the language and re-labels the window, every page and every open dialog.
        /// </summary>
        public void SetLanguage(string ISO_639_1)
        {
            K2XRegistry.SetLanguage(ISO_639_1);
            // The language object is replaced before any relabelling, since each SetLanguageMode
            // reads K2XLang.
            K2XLang = K2XLangSupport.GetLanguage(ISO_639_1, ref lang_supported);
            SetLanguageMode();
            foreach (UCBase uc in pages)
            {
                if (uc != null)
                    uc.SetLanguageMode();
            }
            foreach (Form f in Application.OpenForms)
            {
                if (f is DialogBase d)
                    d.SetLanguageMode();
            }
            news_window?.SetLanguageMode();
            // Rebuilds the status line in the new language's texts.
            UpdateStatus();
        }

        private void bt_info_Click(object sender, EventArgs e)
        {
            using (DialogAppliInfo dai = new DialogAppliInfo())
            {
                dai.MForm = this;
                dai.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the update text given, and again in each language the window switches to; null
        /// empties the line.
        /// </summary>
        private void ShowUpdateLine(Func<UpdateText, string> text)
        {
            // The function is kept rather than its string, so SetLanguageMode can produce the line
            // again in another language.
            update_line = text;
            lb_update.Text = (text != null) ? text(K2XLang.updateText) : string.Empty;
        }

        /// <summary>
        /// Check now: the update line and Install show only what this check finds.
        /// </summary>
        public void CheckForUpdateNow()
        {
            // Clears what an earlier check showed before forcing a new one.
            ShowUpdateLine(null);
            bt_install.Visible = false;
            lb_visit.Visible = false;
            k2x_update.forced_UpdateCheck();
        }

        public void OnNewVersionAvailable()
        {
            // Install replaces the visit link.
            ShowUpdateLine(t => t.lb_available);
            lb_visit.Visible = false;
            bt_install.Visible = true;
        }

        private void bt_install_Click(object sender, EventArgs e)
        {
            // Install is hidden during the download, and the progress bar starts at 0.
            bt_install.Visible = false;
            ShowUpdateLine(t => t.lb_downloading);
            pb_download.Value = 0;
            pb_download.Visible = true;
            k2x_update.DownloadUpdateFile();
        }

        public void OnNewVersionDownloadError()
        {
            // A failed download offers the visit link instead of Install.
            pb_download.Visible = false;
            ShowUpdateLine(t => t.lb_dl_error);
            lb_visit.Visible = true;
        }

        /// <summary>
        /// Only a download whose signature holds is installed; the program then closes for the
        /// installer.
        /// </summary>
        public void OnNewVersionDownloadSuccess()
        {
            pb_download.Visible = false;
            ShowUpdateLine(t => t.lb_dl_success);
            // The success text is replaced by an error when the signature check or the install
            // fails, and the window then stays open.
            if (!k2x_update.SignatureCheck())
            {
                ShowUpdateLine(t => t.lb_err_signature);
                return;
            }
            if (!k2x_update.InstallUpdate())
            {
                ShowUpdateLine(t => t.lb_err_install);
                return;
            }
            Close();
        }
    }
}
