/*
 * Loads the program's translations from an embedded JSON resource into typed text objects and
 * picks one language by its ISO 639-1 code. The resource is an array of K2XLanguage entries; each
 * groups its strings into one class per screen or dialog, and System.Text.Json fills them by
 * matching property names. GetLanguage parses the whole array on every call, adds each code it
 * finds to the caller's list, and returns the matching entry or the first one as a fallback.
 */
using keys2xinput_gui.Properties;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    /// <summary>
    /// Strings shared across screens; like every text class here, each property is filled from a
    /// JSON key spelled exactly like it and stays null if that key is absent.
    /// </summary>
    public class GenericText
    {
        public string Information { get; set; }
        public string Details { get; set; }
        public string Error { get; set; }
        public string Cancel { get; set; }
        public string Next { get; set; }
        public string Undo { get; set; }
        public string Apply { get; set; }
        public string Save { get; set; }
        public string Ok { get; set; }
        public string Disabled { get; set; }
        public string Enabled { get; set; }
        public string Up { get; set; }
        public string Left { get; set; }
        public string Down { get; set; }
        public string Right { get; set; }
        public string Diag_up { get; set; }
        public string Diag_down { get; set; }
        public string Close { get; set; }
        public string Previous { get; set; }
        public string Setup { get; set; }
        public string Advanced { get; set; }
    }
    /// <summary>
    /// Texts for the main window's buttons, labels and minimize tooltip.
    /// </summary>
    public class MainformText
    {
        public string tooltip_minimize { get; set; }
        public string bt_left_stick { get; set; }
        public string bt_right_stick { get; set; }
        public string bt_dpad_hat { get; set; }
        public string bt_buttons { get; set; }
        public string bt_options { get; set; }
        public string bt_expert { get; set; }
        public string lb_core_disabled { get; set; }
        public string lb_err_core { get; set; }
        public string lb_err_find_profile { get; set; }
        public string lb_profile { get; set; }
        public string lb_status { get; set; }
    }

    /// <summary>
    /// Keyed by K2XCommon status codes: status_4_5_7_8 is one text shared by codes 4, 5, 7 and 8,
    /// and status_FFFF matches K2X_STATUS_NONE (0xFFFF). K2X_STATUS_OK, code 0, has no text here.
    /// </summary>
    public class StatusesText
    {
        public string status_1 { get; set; }
        public string status_4_5_7_8 { get; set; }
        public string status_3 { get; set; }
        public string status_2 { get; set; }
        public string status_6 { get; set; }
        public string status_9 { get; set; }
        public string status_FFFF { get; set; }
    }
    /// <summary>
    /// Texts for the update check, download and install steps, including their error messages.
    /// </summary>
    public class UpdateText
    {
        public string bt_install { get; set; }
        public string lb_available { get; set; }
        public string lb_downloading { get; set; }
        public string lb_visit { get; set; }
        public string lb_dl_error { get; set; }
        public string lb_dl_success { get; set; }
        public string lb_err_signature { get; set; }
        public string lb_err_install { get; set; }
    }

    /// <summary>
    /// Texts for profile management; the four lb_order_ entries name the ascending and descending
    /// date and name orders, and the lb_config_type_ entries name the all, profiles and files
    /// choices.
    /// </summary>
    public class ConfigManageProfilesText
    {
        public string lb_title { get; set; }
        public string lb_order_by { get; set; }
        public string lb_rename { get; set; }
        public string lb_copy { get; set; }
        public string lb_delete { get; set; }
        public string lb_import { get; set; }
        public string lb_export { get; set; }
        public string bt_new { get; set; }
        public string bt_download { get; set; }
        public string lb_order_date_asc { get; set; }
        public string lb_order_date_desc { get; set; }
        public string lb_order_name_asc { get; set; }
        public string lb_order_name_desc { get; set; }
        public string lb_config_type_all { get; set; }
        public string lb_config_type_profiles { get; set; }
        public string lb_config_type_files { get; set; }
        public string lb_err_missing { get; set; }
        public string lb_err_invalid { get; set; }
        public string lb_err_exists { get; set; }
    }
    /// <summary>
    /// Texts for the stick pages, covering gate shape, speed, binds and modifier options.
    /// </summary>
    public class ConfigStickText
    {
        public string tooltip_strafes { get; set; }
        public string tooltip_diagup { get; set; }
        public string tooltip_diagdown { get; set; }
        public string tooltip_modifier { get; set; }
        public string tooltip_modifier_toggle { get; set; }
        public string tooltip_speed { get; set; }
        public string tooltip_socd { get; set; }
        public string tooltip_gate_type { get; set; }
        public string lb_enable { get; set; }
        public string lb_strafes { get; set; }
        public string lb_speed { get; set; }
        public string lb_download { get; set; }
        public string lb_gate { get; set; }
        public string lb_gate_square { get; set; }
        public string lb_gate_circle { get; set; }
        public string lb_binds { get; set; }
        public string lb_normal { get; set; }
        public string lb_modifier { get; set; }
        public string lb_recommended { get; set; }
        public string lb_fortnite { get; set; }
        public string lb_dir_mod { get; set; }
        public string lb_toggle { get; set; }
    }
    /// <summary>
    /// Separate enable labels and tooltips for the d-pad and the hat.
    /// </summary>
    public class ConfigDpadText
    {
        public string tooltip_socd_dpad { get; set; }
        public string tooltip_socd_hat { get; set; }
        public string lb_enable_dpad { get; set; }
        public string lb_enable_hat { get; set; }
    }
    /// <summary>
    /// Holds a single label.
    /// </summary>
    public class ConfigButtonsText
    {
        public string lb_enable { get; set; }
    }
    /// <summary>
    /// The three cb_prio_ entries give the high, above normal and normal priority choices.
    /// </summary>
    public class ConfigOptionsText
    {
        public string tooltip_priority { get; set; }
        public string tooltip_block_keys { get; set; }
        public string tooltip_controller_type { get; set; }
        public string tooltip_keyboard_capture { get; set; }
        public string tooltip_mouse_capture { get; set; }
        public string tooltip_mouse_conf_keybind { get; set; }
        public string tooltip_gametype { get; set; }
        public string tooltip_bus_jump_fix { get; set; }
        public string tooltip_leftstick_redirect { get; set; }
        public string tooltip_auto_toggle_gamepad { get; set; }
        public string tooltip_auto_confine_mouse { get; set; }

        public string gb_gui { get; set; }
        public string lb_gui_type { get; set; }
        public string lb_gui_generic { get; set; }
        public string lb_gui_fortnite { get; set; }
        public string lb_gui_fortntie_adv { get; set; }
        public string lb_gui_expert { get; set; }
        public string gb_confine_to_window { get; set; }
        public string lb_auto_toggle_gamepad { get; set; }
        public string lb_auto_confine_mouse { get; set; }
        public string lb_cm_keybind { get; set; }
        public string gb_controller { get; set; }
        public string lb_type { get; set; }
        public string gb_capture { get; set; }
        public string lb_keyboard { get; set; }
        public string lb_mouse { get; set; }
        public string lb_block_keys { get; set; }
        public string lb_block_custom { get; set; }
        public string gb_priority { get; set; }
        public string lb_process { get; set; }
        public string lb_thread { get; set; }
        public string cb_prio_high { get; set; }
        public string cb_prio_above_normal { get; set; }
        public string cb_prio_normal { get; set; }
        public string gb_fn_workarounds { get; set; }
        public string lb_bus_fix { get; set; }
        public string lb_leftstick_redirect { get; set; }
        public string msg_warning_gui { get; set; }
    }
    /// <summary>
    /// Texts for the expert page.
    /// </summary>
    public class ConfigExpertText
    {
        public string bt_key_code { get; set; }
        public string lb_careful { get; set; }
        public string lb_message { get; set; }
    }

    /// <summary>
    /// This dialog and the next each need only a title.
    /// </summary>
    public class DialogTriggerText
    {
        public string lb_title { get; set; }
    }
    public class DialogSelectWindowText
    {
        public string lb_title { get; set; }
    }
    /// <summary>
    /// Five choice texts, choice_0 to choice_4, sit beside the dialog's title strings.
    /// </summary>
    public class DialogNewProfileText
    {
        public string lb_title { get; set; }
        public string lb_title_v1 { get; set; }
        public string lb_v1 { get; set; }
        public string choice_0 { get; set; }
        public string choice_1 { get; set; }
        public string choice_2 { get; set; }
        public string choice_3 { get; set; }
        public string choice_4 { get; set; }
        public string lb_strafes { get; set; }
    }

    /// <summary>
    /// The three tb_auto_ entries hold title, class and file name texts for the automatic mode of
    /// this dialog.
    /// </summary>
    public class DialogConfineToWindowText
    {
        public string lb_title { get; set; }
        public string lb_header_rect { get; set; }
        public string lb_header_auto { get; set; }
        public string lb_border { get; set; }
        public string lb_root { get; set; }
        public string lb_client { get; set; }
        public string lb_padding { get; set; }
        public string lb_top { get; set; }
        public string lb_bottom { get; set; }
        public string tb_auto_title { get; set; }
        public string tb_auto_class { get; set; }
        public string tb_auto_filename { get; set; }
        public string bt_select_window { get; set; }
    }
    /// <summary>
    /// Title and description come in two states, 0 and 1, each its own key, plus a
    /// circular-redirect error and hold and toggle key labels.
    /// </summary>
    public class DialogLeftStickRedirectText
    {
        public string lb_title_state_0 { get; set; }
        public string lb_title_state_1 { get; set; }
        public string lb_description_state_0 { get; set; }
        public string lb_description_state_1 { get; set; }
        public string lb_error_circular { get; set; }
        public string lb_hold_key { get; set; }
        public string lb_toggle_key { get; set; }
        
    }
    /// <summary>
    /// Only a title.
    /// </summary>
    public class DialogHotKeyText
    {
        public string lb_title { get; set; }
    }
    /// <summary>
    /// Title plus info texts for key, mouse, and key and mouse binding.
    /// </summary>
    public class DialogChangeBindText
    {
        public string lb_title { get; set; }
        public string lb_mouse { get; set; }
        public string lb_info_key { get; set; }
        public string lb_info_mouse { get; set; }
        public string lb_info_key_mouse { get; set; }
    }
    /// <summary>
    /// Texts for the settings dialog, covering its admin, sound, update, language and hotkey
    /// options and msg_admin_drop.
    /// </summary>
    public class DialogSettingsText
    {
        public string lb_title { get; set; }
        public string tooltip_start_as_admin { get; set; }
        public string tooltip_hotkey { get; set; }
        public string lb_admin { get; set; }
        public string lb_sound { get; set; }
        public string lb_updates { get; set; }
        public string lb_news_updates { get; set; }
        public string lb_language { get; set; }
        public string bt_hotkey { get; set; }
        public string bt_check { get; set; }
        public string msg_admin_drop { get; set; }
    }
    /// <summary>
    /// Texts for the info dialog, including its readme button and its visit and support links.
    /// </summary>
    public class DialogInfoText
    {
        public string lb_title { get; set; }
        public string lb_desc { get; set; }
        public string bt_readme { get; set; }
        public string ln_visit_us { get; set; }
        public string ln_support_us { get; set; }
        public string lb_powered_by { get; set; }
    }

    /// <summary>
    /// One language entry. ISO_639_1 is the code GetLanguage matches on, and RTL is a right-to-left
    /// flag. Deserialization uses default options, so matching is case-sensitive: genericText
    /// through updateText expect JSON keys starting with a lower-case letter, while the later
    /// properties expect keys starting with a capital.
    /// </summary>
    public class K2XLanguage
	{
        public string ISO_639_1 { get; set; }
        public bool RTL { get; set; }
        public string translation_by { get; set; }
        public GenericText genericText { get; set; }
        public MainformText mainformText { get; set; }
        public StatusesText statusesText { get; set; }
        public UpdateText updateText { get; set; }
        public ConfigManageProfilesText ConfigManageProfilesText { get; set; }
        public ConfigStickText ConfigStickText { get; set; }
        public ConfigDpadText ConfigDpadText { get; set; }
        public ConfigButtonsText ConfigButtonsText { get; set; }
        public ConfigOptionsText ConfigOptionsText { get; set; }
        public ConfigExpertText ConfigExpertText { get; set; }
        public DialogTriggerText DialogTriggerText { get; set; }
        public DialogSelectWindowText DialogSelectWindowText { get; set; }
        public DialogNewProfileText DialogNewProfileText { get; set; }
        public DialogConfineToWindowText DialogConfineToWindowText { get; set; }
        public DialogLeftStickRedirectText DialogLeftStickRedirectText { get; set; }
        public DialogHotKeyText DialogHotKeyText { get; set; }
        public DialogChangeBindText DialogChangeBindText { get; set; }
        public DialogSettingsText DialogSettingsText { get; set; }
        public DialogInfoText DialogInfoText { get; set; }
    }

    public static class K2XLangSupport
	{
        /// <summary>
        /// Returns null after showing the error if the resource cannot be parsed; in that case
        /// lang_supported is left unchanged.
        /// </summary>
        public static K2XLanguage GetLanguage(string ISO_639_1, ref List<string> lang_supported)
        {
            K2XLanguage[] k2xLanguage = null;
            
            try
            {
                // Parses the embedded translation bytes directly as UTF-8; null options mean
                // default, case-sensitive property matching.
                Utf8JsonReader reader = new Utf8JsonReader(Resources.translations);
                k2xLanguage = JsonSerializer.Deserialize<K2XLanguage[]>(ref reader, null);
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Error: parsing Language data: {0}.\r\n", e.ToString()));
                return null;
            }

            // Appends rather than replaces, in resource order, so a list passed to several calls
            // collects each code again.
            foreach(K2XLanguage lang in k2xLanguage)
			{
                lang_supported.Add(lang.ISO_639_1);
            }

            foreach (K2XLanguage lang in k2xLanguage)
            {
                // Exact, case-sensitive comparison: "en" matches only "en".
                if(lang.ISO_639_1 == ISO_639_1)
				{
                    return lang;
                }
            }
            
            // Fallback when no code matches, e.g. a request for "xx" gets the first entry; the
            // resource therefore needs at least one entry.
            return k2xLanguage[0];
        }


    }
}
