namespace keys2xinput_gui
{
    /// <summary>
    /// Stored as settings.gui_type; the values are the first index into the THUMB_*_minmax tables
    /// of IniHelpers. CONFIG_SIMPLE is the fallback for an unknown type, like GENERIC_USE.
    /// </summary>
    public enum GUI_TYPE
    {
        GENERIC_USE = 0,
        CONFIG_SIMPLE = GENERIC_USE,
        FORTNITE_BASIC = 1,
        FORTNITE_ADVANCED = 2,
        CONFIG_EXPERT = 3,
        NUM_GUI_TYPES = 4
    }
}
