/*
 * Reads and writes program settings held in an IniParser IniData object, which the INI helpers
 * take by reference and change in place; nothing here opens or saves a file. Typed getters and
 * setters handle decimal or 0x-prefixed integers, three-decimal floats and hex-encoded UTF-16
 * strings. The thumb-stick load and save pair builds on them to move a ThumbStick between an INI
 * section and its sixteen angle and speed keys. GUI-type checks compare a loaded stick against the
 * per-type angle limits in THUMB_config_minmax and test further keys, while the matching setters
 * move out-of-range angles to those limits' midpoints and write the same keys, so a later check of
 * that type finds them in place. Other helpers turn a direction into stick coordinates, set or
 * summarize the key-block flags, and hold button name tables.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Text;
using IniParser;
using IniParser.Model;

namespace keys2xinput_gui
{
    public static class IniHelpers
    {
        /// <summary>
        /// Upper diagonal-up limits used in the second block of the slider tables below.
        /// MAX_DIAG_ANGLE takes the largest of the three (76.113 &gt; 76.112 &gt; 75.911), so
        /// THUMB_config_minmax accepts a diagonal saved at any of the three slider maxima.
        /// </summary>
        public const float DS4_MAX_DIAG_ANGLE = 75.911f;
        public const float X360_MAX_DIAG_ANGLE_CIRCLE_GATE = 76.112f;
        public const float X360_MAX_DIAG_ANGLE_SQUARE_GATE = 76.113f;
        public const float MAX_DIAG_ANGLE = X360_MAX_DIAG_ANGLE_SQUARE_GATE;
        /// <summary>
        /// Both defaults are 63 degrees, which lies inside the diagonal-up range of every block in
        /// the tables below.
        /// </summary>
        public const float DS4_DEFAULT_ANGLE = 63;
        public const float X360_DEFAULT_ANGLE = DS4_DEFAULT_ANGLE;

        /// <summary>
        /// These equal the strafes row (75 to 105) of the second block in each table below, so a
        /// value inside this range also passes the table check for that block.
        /// </summary>
        public const float STRAFES_MIN_GUI_SIMPLE = 75;
        public const float STRAFES_MAX_GUI_SIMPLE = 105;

        /// <summary>
        /// Angle limits indexed as [GUI type cast to int, row, bound]. Row 0 bounds right_up
        /// (diagonal up), row 1 bounds right (strafes) and row 2 bounds right_down (diagonal down).
        /// Bound 0 is the minimum and bound 1 the maximum, and the checks treat both as inclusive.
        /// Only indices 0 to 3 exist, so a GUI type above 3 would throw IndexOutOfRangeException in
        /// any method that reads this table.
        /// </summary>
        public static float[,,] THUMB_config_minmax = {
        {
            { 0.000f, 180.000f },
            { 0.000f, 180.000f },
            { 0.000f, 180.000f }
        },
        {   // gui_type_number = 1
            { 45.000f, MAX_DIAG_ANGLE },
            { 75.000f, 105.000f },
            { 105.000f, 165.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        }
        };

        /// <summary>
        /// Same layout as THUMB_config_minmax. Across the three slider tables only the second
        /// block's diagonal-up maximum differs, and the diagonal verify method below reads that
        /// cell from this table and from the circle table.
        /// </summary>
        public static float[,,] THUMB_DS4_slider_minmax = {
        {
            { 0.000f, 180.000f },
            { 0.000f, 180.000f },
            { 0.000f, 180.000f }
        },
        {   // gui_type_number = 1
            { 45.000f, DS4_MAX_DIAG_ANGLE },
            { 75.000f, 105.000f },
            { 105.000f, 165.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        }
        };

        /// <summary>
        /// Identical to the other slider tables except for its second-block diagonal-up maximum,
        /// X360_MAX_DIAG_ANGLE_CIRCLE_GATE.
        /// </summary>
        public static float[,,] THUMB_X360_CIRCLE_slider_minmax = {
        {
            { 0.000f, 180.000f },
            { 0.000f, 180.000f },
            { 0.000f, 180.000f }
        },
        {   // gui_type_number = 1
            { 45.000f, X360_MAX_DIAG_ANGLE_CIRCLE_GATE },
            { 75.000f, 105.000f },
            { 105.000f, 165.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        }
        };

        /// <summary>
        /// Its second-block diagonal-up maximum equals MAX_DIAG_ANGLE, so that cell matches
        /// THUMB_config_minmax as well.
        /// </summary>
        public static float[,,] THUMB_X360_SQUARE_slider_minmax = {
        {
            { 0.000f, 180.000f },
            { 0.000f, 180.000f },
            { 0.000f, 180.000f }
        },
        {   // gui_type_number = 1
            { 45.000f, X360_MAX_DIAG_ANGLE_SQUARE_GATE },
            { 75.000f, 105.000f },
            { 105.000f, 165.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        },
        {
            {   0.000f,  90.000f },
            {  45.000f, 135.000f },
            {  90.000f, 180.000f }
        }
        };

        /// <summary>
        /// Turns a direction angle in degrees and a speed percentage into x and y stick coordinates
        /// scaled by max. Angle 0 points along +y and 90 along +x, so angles run clockwise from up.
        /// With circle set, the point lies on a circle of radius max; otherwise it is pushed out to
        /// a square of half-width max. The min parameter is not read.
        /// </summary>
        public static void TransformDirection(float angle, float speed, bool circle, int min, int max, out float x, out float y)
        {
            // A zero or negative speed returns the centre (0, 0) before any trigonometry.
            if (speed <= 0f)
            {
                x = y = 0;
                return;
            }
                

            // Speeds above 100 are capped, so the result never lies outside the gate.
            if (speed > 100f)
                speed = 100f;

            // Wraps the angle into [0, 360) so the sector tests below see one range. For example,
            // -30 becomes 330 and 725 becomes 5.
            while (angle < 0f)
                angle += 360;
            while (angle >= 360f)
                angle -= 360;

            // On a circular gate the radius stays at max whatever the angle.
            double radius = max, angleRad = angle * Math.PI / 180;
            if (!circle)
            {
                // Stretches the radius so the point lands on the square's edge. Each 90-degree
                // sector divides by the cosine or sine of the axis it faces, and the sign is
                // flipped in the two sectors where that function is negative. For angle 45 and max
                // 100 the radius is 100 / 0.7071 = 141.42, giving x = y = 100 instead of the
                // circle's 70.71.
                if (angle > 315 || angle <= 45)
                    radius = max / Math.Cos(angleRad);
                else if (angle <= 135)
                    radius = max / Math.Sin(angleRad);
                else if (angle <= 225)
                    radius = -max / Math.Cos(angleRad);
                else
                    radius = -max / Math.Sin(angleRad);
            }

            // Speed scales the radius as a percentage. For example, angle 90, max 100 and speed 50
            // give x = 50 and a y of zero up to rounding.
            x = (float)(radius * Math.Sin(angleRad) * speed / 100);
            y = (float)(radius * Math.Cos(angleRad) * speed / 100);
        }

        /// <summary>
        /// Converts old short values into angles in degrees by taking atan2 against short.MaxValue,
        /// which gives 0 for 0 and 45 for 32767. Strafes and diagonal up are measured down from 90,
        /// and diagonal down up from 90. So strafes 0 gives 90, diagUp 32767 gives 45 and diagDown
        /// 32767 gives 135.
        /// </summary>
        public static void TransformFromV1(short strafes, short diagUp, short diagDown, out float f_strafes, out float f_diagUp, out float f_diagDown)
        {
            f_strafes = 90f - (float)(Math.Atan2(strafes, short.MaxValue) * (180.0d / Math.PI));
            f_diagUp = 90f - (float)(Math.Atan2(diagUp, short.MaxValue) * (180.0d / Math.PI));
            f_diagDown = 90f + (float)(Math.Atan2(diagDown, short.MaxValue) * (180.0d / Math.PI));

        }

        /// <summary>
        /// Hex output is uppercase with a 0x prefix and no padding, so 255 becomes "0xFF". Decimal
        /// output, which the callers here use for flags and gui_type, gives "255". GetUInt32Ini
        /// reads either form back.
        /// </summary>
        public static void SetUInt32Ini(ref IniParser.Model.IniData ini_data, string section, string key, uint value, bool useHex = true)
        {

            if (useHex)
            {
                ini_data[section][key] = "0x" + value.ToString("X");
            }
            else
            {
                ini_data[section][key] = value.ToString();
            }
        }

        /// <summary>
        /// Returns defaultValue for a missing (null) or empty key and for text that fails to parse.
        /// A 0x prefix in either letter case selects hex, so "0X1F" gives 31, while "0x" alone or
        /// "-5" falls back to the default.
        /// </summary>
        public static uint GetUInt32Ini(ref IniParser.Model.IniData ini_data, string section, string key, uint defaultValue = 0)
        {
            string value = ini_data[section][key];

            if (value == null || value.CompareTo("") == 0)
                return defaultValue;

            if (value.StartsWith("0x", true, null))
            {
                if (!UInt32.TryParse(value.Substring(2), NumberStyles.HexNumber, null, out uint tempValue))
                    tempValue = defaultValue;
                return tempValue;
            }

            // Without a prefix, the text goes through current-culture integer parsing. That
            // parsing accepts surrounding whitespace but rejects negatives and anything above
            // UInt32.MaxValue.
            if (!UInt32.TryParse(value, out uint tempValue2))
                tempValue2 = defaultValue;
            return tempValue2;
        }

        /// <summary>
        /// In hex, negative values come out as their 32-bit two's-complement digits, so -1 is
        /// written as "0xFFFFFFFF".
        /// </summary>
        public static void SetInt32Ini(ref IniParser.Model.IniData ini_data, string section, string key, int value, bool useHex = true)
        {
            if (useHex)
            {
                ini_data[section][key] = "0x" + value.ToString("X");
            }
            else
            {
                ini_data[section][key] = value.ToString();
            }
        }

        /// <summary>
        /// Works like GetUInt32Ini, with the same default fallback on missing, empty or unparsable
        /// text, but returns a signed value.
        /// </summary>
        public static int GetInt32Ini(ref IniParser.Model.IniData ini_data, string section, string key, int defaultValue = 0)
        {
            string value = ini_data[section][key];

            if (value == null || value.CompareTo("") == 0)
                return defaultValue;

            if (value.StartsWith("0x", true, null))
            {
                // Hex parsing of Int32 reads eight digits as two's complement, so "0xFFFFFFFF"
                // returns -1 and round-trips the setter's output. A value too large for 32 bits
                // fails and yields the default.
                if (!Int32.TryParse(value.Substring(2), NumberStyles.HexNumber, null, out int tempValue))
                    tempValue = defaultValue;
                return tempValue;
            }


            if (!Int32.TryParse(value, out int tempValue2))
                tempValue2 = defaultValue;
            return tempValue2;
        }

        /// <summary>
        /// Always three decimals with a '.' separator and no grouping. For example, 63 is written
        /// as "63.000", 1234.5 as "1234.500", and 75.9114 rounds to "75.911". The exact float
        /// comparisons elsewhere rely on this fixed form.
        /// </summary>
        public static void SetFloatIni(ref IniParser.Model.IniData ini_data, string section, string key, float value)
        {
            ini_data[section][key] = value.ToString("0.000", new CultureInfo("en-US").NumberFormat);
        }

        /// <summary>
        /// Returns defaultValue when the key is missing, empty or unparsable. Invariant-culture
        /// parsing matches the '.' separator that SetFloatIni writes, so values round-trip whatever
        /// the user's locale.
        /// </summary>
        public static float GetFloatIni(ref IniParser.Model.IniData ini_data, string section, string key, float defaultValue = 0)
        {
            string value = ini_data[section][key];

            if (value == null || value.CompareTo("") == 0)
                return defaultValue;

            if (!Single.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float tempValue))
                tempValue = defaultValue;
            return tempValue;
        }



        /// <summary>
        /// Decodes pairs of hex digits into bytes, so "4800" becomes { 0x48, 0x00 }. When the text
        /// cannot be read as hex, it instead returns the text's own UTF-16 bytes. GetStringUTF16
        /// then decodes those bytes back to the same text, so a plain value stored without hex
        /// encoding still reads as itself.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            // An odd digit count cannot form whole bytes, so that input takes the fallback before
            // any parsing.
            if (NumberChars % 2 != 0)
            {
                return Encoding.Unicode.GetBytes(hex);
            }

            byte[] bytes = new byte[NumberChars / 2];

            try
            {
                // Each step reads two characters as one base-16 byte; the byte index is half the
                // character index.
                for (int i = 0; i < NumberChars; i += 2)
                    bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);

            }
            catch (Exception)
            {
                // A non-hex character makes Convert.ToByte throw, and the partly filled array is
                // discarded in favour of the fallback.
                return Encoding.Unicode.GetBytes(hex);
            }
            return bytes;
        }

        /// <summary>
        /// Stores a string as the uppercase hex of its UTF-16 little-endian bytes, wrapped in
        /// double quotes. For example, "Hi" has bytes 48 00 69 00 and is written as "48006900" in
        /// quotes. Any character can be stored this way without clashing with INI syntax.
        /// </summary>
        public static void SetStringUTF16(ref IniParser.Model.IniData ini_data, string section, string key, string value)
        {
            // An empty string is replaced by the "<empty>" marker so the stored value is never
            // blank. GetStringUTF16 turns the marker back into an empty string.
            if (value.CompareTo("") == 0)
                value = "<empty>";

            byte[] value_utf16 = System.Text.Encoding.Unicode.GetBytes(value);

            value = "";
            for (int i = 0; i < value_utf16.Length; i++)
            {
                value += value_utf16[i].ToString("X2");
            }
            // Each byte gives exactly two digits (X2), which keeps the digit count even as
            // HexStringToByteArray requires.
            ini_data[section][key] = "\"" + value + "\"";
        }

        /// <summary>
        /// Reverses SetStringUTF16: strips the quotes, decodes the hex into UTF-16 bytes and turns
        /// those into text. Only a missing key returns defaultValue; text that isn't hex comes back
        /// unchanged through the fallback in HexStringToByteArray.
        /// </summary>
        public static string GetStringUTF16(ref IniParser.Model.IniData ini_data, string section, string key, string defaultValue = "")
        {
            string value = ini_data[section][key];
            if (value == null)
                return defaultValue;

            int len = value.Length;
            // Quotes are removed only when both the first and the last character are quotes and
            // the value is at least two characters long.
            if (len > 1)
            {
                if (value[0] == '\"' && value[len - 1] == '\"')
                    value = value.Substring(1, len - 2);
            }


            byte[] value_utf16 = HexStringToByteArray(value);
            value = System.Text.Encoding.Unicode.GetString(value_utf16);
            // The marker written for an empty string maps back to empty, so a real value spelled
            // "<empty>" also reads as empty.
            if (value.CompareTo("<empty>") == 0)
                value = "";
            return value;
        }

        /// <summary>
        /// Fills ts from "left_thumb_stick" or "right_thumb_stick". The modifier set uses the same
        /// key names with a "mod_" prefix, such as "mod_right_up". Each key that is missing or
        /// unparsable reads as 0.
        /// </summary>
        private static void LoadThumbStick(ref IniParser.Model.IniData ini_data, ref ThumbStick ts, bool bIsLeft, bool bIsModifier)
        {
            string section = (bIsLeft ? "left" : "right") + "_thumb_stick";
            string prefix = (bIsModifier ? "mod_" : "");

            ts.left = GetFloatIni(ref ini_data, section, prefix + "left");
            ts.right = GetFloatIni(ref ini_data, section, prefix + "right");
            ts.up = GetFloatIni(ref ini_data, section, prefix + "up");
            ts.down = GetFloatIni(ref ini_data, section, prefix + "down");

            ts.left_up = GetFloatIni(ref ini_data, section, prefix + "left_up");
            ts.right_up = GetFloatIni(ref ini_data, section, prefix + "right_up");
            ts.left_down = GetFloatIni(ref ini_data, section, prefix + "left_down");
            ts.right_down = GetFloatIni(ref ini_data, section, prefix + "right_down");

            ts.speed_left = GetFloatIni(ref ini_data, section, prefix + "speed_left");
            ts.speed_right = GetFloatIni(ref ini_data, section, prefix + "speed_right");
            ts.speed_up = GetFloatIni(ref ini_data, section, prefix + "speed_up");
            ts.speed_down = GetFloatIni(ref ini_data, section, prefix + "speed_down");
            ts.speed_left_up = GetFloatIni(ref ini_data, section, prefix + "speed_left_up");
            ts.speed_right_up = GetFloatIni(ref ini_data, section, prefix + "speed_right_up");
            ts.speed_left_down = GetFloatIni(ref ini_data, section, prefix + "speed_left_down");
            ts.speed_right_down = GetFloatIni(ref ini_data, section, prefix + "speed_right_down");
        }

        /// <summary>
        /// Mirrors LoadThumbStick key for key, writing each field with SetFloatIni's three-decimal
        /// format.
        /// </summary>
        private static void SaveThumbStick(ref IniParser.Model.IniData ini_data, ref ThumbStick ts, bool bIsLeft, bool bIsModifier)
        {
            string section = (bIsLeft ? "left" : "right") + "_thumb_stick";
            string prefix = (bIsModifier ? "mod_" : "");

            SetFloatIni(ref ini_data, section, prefix + "left", ts.left);
            SetFloatIni(ref ini_data, section, prefix + "right", ts.right);
            SetFloatIni(ref ini_data, section, prefix + "up", ts.up);
            SetFloatIni(ref ini_data, section, prefix + "down", ts.down);

            SetFloatIni(ref ini_data, section, prefix + "left_up", ts.left_up);
            SetFloatIni(ref ini_data, section, prefix + "right_up", ts.right_up);
            SetFloatIni(ref ini_data, section, prefix + "left_down", ts.left_down);
            SetFloatIni(ref ini_data, section, prefix + "right_down", ts.right_down);

            SetFloatIni(ref ini_data, section, prefix + "speed_left", ts.speed_left);
            SetFloatIni(ref ini_data, section, prefix + "speed_right", ts.speed_right);
            SetFloatIni(ref ini_data, section, prefix + "speed_up", ts.speed_up);
            SetFloatIni(ref ini_data, section, prefix + "speed_down", ts.speed_down);
            SetFloatIni(ref ini_data, section, prefix + "speed_left_up", ts.speed_left_up);
            SetFloatIni(ref ini_data, section, prefix + "speed_right_up", ts.speed_right_up);
            SetFloatIni(ref ini_data, section, prefix + "speed_left_down", ts.speed_left_down);
            SetFloatIni(ref ini_data, section, prefix + "speed_right_down", ts.speed_right_down);

        }

        /// <summary>
        /// Reduces a stored stick to four GUI values taken from the right-hand keys only: right as
        /// strafes, right_up, right_down and speed_right. SetThumbStickValues rebuilds the other
        /// keys from these by symmetry.
        /// </summary>
        public static void GetThumbStickValues(ref IniParser.Model.IniData ini_data, bool bIsLeft, bool bIsModifier, out float strafes, out float diagonalUp, out float diagonalDown, out float speed)
        {
            ThumbStick ts = new ThumbStick();
            LoadThumbStick(ref ini_data, ref ts, bIsLeft, bIsModifier);
            speed = ts.speed_right;
            strafes = ts.right;
            diagonalUp = ts.right_up;
            diagonalDown = ts.right_down;

            // Speed is clamped to [0, 100]; a value of exactly 100 passes through unchanged, and
            // anything above it becomes 100.
            if (speed < 0f)
                speed = 0f;
            else if (speed >= 100f)
                speed = 100f;
            // Each angle is wrapped into [0, 360). For example, -30 becomes 330 and 450 becomes
            // 90.
            while (strafes < 0f)
                strafes += 360;
            while (strafes >= 360f)
                strafes -= 360;
            while (diagonalUp < 0f)
                diagonalUp += 360f;
            while (diagonalUp >= 360f)
                diagonalUp -= 360f;
            while (diagonalDown < 0f)
                diagonalDown += 360f;
            while (diagonalDown >= 360f)
                diagonalDown -= 360f;
        }

        /// <summary>
        /// Builds a full stick from four values and saves it. The left-hand angles mirror the
        /// right-hand ones across the vertical axis, up and down are fixed at 0 and 180, and one
        /// speed is used for all eight directions. Any per-direction speed stored before is lost.
        /// </summary>
        public static void SetThumbStickValues(ref IniParser.Model.IniData ini_data, bool bIsLeft, bool bIsModifier, float strafes, float diagonalUp, float diagonalDown, float speed)
        {
            ThumbStick ts = new ThumbStick();

            // Mirroring gives left = 360 - strafes. For example, strafes 100 gives left 260, and
            // diagonalUp 63 gives left_up 297.
            ts.left = 270 + (90 - strafes);
            ts.right = strafes;
            ts.up = 0;
            ts.down = 180;

            ts.left_up = 270 + (90 - diagonalUp);
            ts.right_up = diagonalUp;
            // Mirroring down gives left_down = 360 - diagonalDown. For example, diagonalDown 135
            // gives left_down 225.
            ts.left_down = 180 + (180 - diagonalDown);
            ts.right_down = diagonalDown;

            // speeds:
            ts.speed_left = speed;
            ts.speed_right = speed;
            ts.speed_up = speed;
            ts.speed_down = speed;

            ts.speed_left_up = speed;
            ts.speed_right_up = speed;
            ts.speed_left_down = speed;
            ts.speed_right_down = speed;



            // Overwrites all sixteen angle and speed keys for the chosen stick and prefix; other
            // keys in that section are left as they were.
            SaveThumbStick(ref ini_data, ref ts, bIsLeft, bIsModifier);
        }

        /// <summary>
        /// Tells whether the stored gui_type still describes the configuration. CONFIG_EXPERT
        /// accepts anything. The other types run that type's checker with the priority checks
        /// included, so changed priorities fail the fortnite types.
        /// </summary>
        public static bool IsIniGUITypeCorrect(ref IniParser.Model.IniData ini_data)
        {
            uint gui_type = GetUInt32Ini(ref ini_data, "settings", "gui_type", 0);

            // A gui_type above CONFIG_EXPERT, including out-of-range values, is treated as
            // GENERIC_USE rather than cast to an undefined enum value.
            GUI_TYPE gui_type_enum = (gui_type <= (uint)GUI_TYPE.CONFIG_EXPERT ? (GUI_TYPE)gui_type : GUI_TYPE.GENERIC_USE);
            switch (gui_type_enum)
            {
                case GUI_TYPE.CONFIG_EXPERT:
                    return true;
                case GUI_TYPE.GENERIC_USE:
                    return GetIniGUIType__is_generic_use(ref ini_data);
                case GUI_TYPE.FORTNITE_ADVANCED:
                    return GetIniGUIType__is_fortnite_advanced(ref ini_data);
                case GUI_TYPE.FORTNITE_BASIC:
                    return GetIniGUIType__is_fortnite_simple(ref ini_data);
            }
            // Reached only for a type the switch does not list.
            return false;
        }

        /// <summary>
        /// Picks the most restrictive GUI type whose checker accepts the INI. The order matters: a
        /// configuration that passes the FORTNITE_BASIC checks is reported as that type even if a
        /// looser type would also accept it. CONFIG_EXPERT is the fallback when no checker passes.
        /// </summary>
        public static GUI_TYPE GetIniGUITypeMinimal(ref IniParser.Model.IniData ini_data)
        {
            //check the simplest one first
            if (GetIniGUIType__is_fortnite_simple(ref ini_data))
            {
                return GUI_TYPE.FORTNITE_BASIC;
            }
            else if (GetIniGUIType__is_fortnite_advanced(ref ini_data))
            {
                return GUI_TYPE.FORTNITE_ADVANCED;
            }
            else if (GetIniGUIType__is_generic_use(ref ini_data))
            {
                return GUI_TYPE.GENERIC_USE;
            }
            else
                return GUI_TYPE.CONFIG_EXPERT;
        }

        /// <summary>
        /// Loads one stick (or its modifier set) and tests its right-hand angles against the
        /// THUMB_config_minmax block for gui_type. The left, up and down keys are not checked,
        /// because SetThumbStickValues derives them from the right-hand ones.
        /// </summary>
        private static bool IsStickConfigWithinLimitsForGUIType(ref IniParser.Model.IniData ini_data, int gui_type, bool bIsLeft, bool bIsModifier)
        {
            ThumbStick ts = new ThumbStick();
            LoadThumbStick(ref ini_data, ref ts, bIsLeft, bIsModifier);
            if (gui_type == (int)GUI_TYPE.FORTNITE_BASIC)
            {
                // An exact float compare works here because SetFloatIni writes 100 as "100.000",
                // which parses back to exactly 100. A missing speed reads as 0 and fails.
                if (ts.speed_right != 100)
                    return false;
            }
            float diag_up_min = THUMB_config_minmax[gui_type, 0, 0];
            float diag_up_max = THUMB_config_minmax[gui_type, 0, 1];

            float strafes_min = THUMB_config_minmax[gui_type, 1, 0];
            float strafes_max = THUMB_config_minmax[gui_type, 1, 1];

            float diag_down_min = THUMB_config_minmax[gui_type, 2, 0];
            float diag_down_max = THUMB_config_minmax[gui_type, 2, 1];

            // Bounds are inclusive. With the second block, strafes of 75 or 105 pass, while 74.999
            // and 110 fail.
            if (ts.right_up < diag_up_min || ts.right_up > diag_up_max)
                return false;
            if (ts.right < strafes_min || ts.right > strafes_max)
                return false;
            if (ts.right_down < diag_down_min || ts.right_down > diag_down_max)
                return false;

            return true;

        }

        /// <summary>
        /// Disabled sticks pass without any checks, so an INI with both sticks off counts as
        /// GENERIC_USE. An enabled stick must fit the GENERIC_USE limits.
        /// </summary>
        public static bool GetIniGUIType__is_generic_use(ref IniParser.Model.IniData ini_data)
        {
            uint left_enabled = GetUInt32Ini(ref ini_data, "left_thumb_stick", "enabled", 0);

            if (left_enabled != 0)
            {
                if (!IsStickConfigWithinLimitsForGUIType(ref ini_data, (int)GUI_TYPE.GENERIC_USE, true, false))
                    return false;

                uint left_mod_key1 = GetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key", 0);
                uint left_mod_key2 = GetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key2", 0);

                // The modifier angle set is checked only when a modifier key is assigned, because
                // without one those values are never selected.
                if (left_mod_key1 != 0 || left_mod_key2 != 0)
                {
                    if (!IsStickConfigWithinLimitsForGUIType(ref ini_data, (int)GUI_TYPE.GENERIC_USE, true, true))
                        return false;
                }
            }

            uint right_enabled = GetUInt32Ini(ref ini_data, "right_thumb_stick", "enabled", 0);

            if (right_enabled != 0)
            {
                if (!IsStickConfigWithinLimitsForGUIType(ref ini_data, (int)GUI_TYPE.GENERIC_USE, false, false))
                    return false;

                uint right_mod_key1 = GetUInt32Ini(ref ini_data, "right_thumb_stick", "mod_select_key", 0);
                uint right_mod_key2 = GetUInt32Ini(ref ini_data, "right_thumb_stick", "mod_select_key2", 0);

                if (right_mod_key1 != 0 || right_mod_key2 != 0)
                {
                    if (!IsStickConfigWithinLimitsForGUIType(ref ini_data, (int)GUI_TYPE.GENERIC_USE, false, true))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Requires the left stick enabled and within FORTNITE_ADVANCED limits (its modifier set
        /// too, when a modifier key is assigned), the right stick disabled, and both hook methods
        /// at 0. Keys that are not listed are not examined.
        /// </summary>
        public static bool GetIniGUIType__is_fortnite_advanced(ref IniParser.Model.IniData ini_data, bool bIgnorePriority=false)
        {
            uint left_enabled = GetUInt32Ini(ref ini_data, "left_thumb_stick", "enabled", 0);

            if (left_enabled == 0)
                return false;

            if (!IsStickConfigWithinLimitsForGUIType(ref ini_data, (int)GUI_TYPE.FORTNITE_ADVANCED, true, false))
                return false;

            uint left_mod_key1 = GetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key", 0);
            uint left_mod_key2 = GetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key2", 0);

            if (left_mod_key1 != 0 || left_mod_key2 != 0)
            {
                if (!IsStickConfigWithinLimitsForGUIType(ref ini_data, (int)GUI_TYPE.FORTNITE_ADVANCED, true, true))
                    return false;
            }

            uint right_enabled = GetUInt32Ini(ref ini_data, "right_thumb_stick", "enabled", 0);

            if (right_enabled != 0)
                return false;

            uint value = GetUInt32Ini(ref ini_data, "settings", "hook_method", 0);

            if (value != 0)
                return false;

            // The default passed here is the hook_method value, which is already 0 at this point, so a missing
            // key counts as 0.
            value = GetUInt32Ini(ref ini_data, "settings", "hook_method_mouse", value);

            if (value != 0)
                return false;

            // ProcessPriorityClass.Normal is 32 and ThreadPriorityLevel.Normal is 0, so a missing
            // process_priority_class reads as 0 and fails this check. bIgnorePriority skips both
            // tests.
            if (!bIgnorePriority)
            {
                value = GetUInt32Ini(ref ini_data, "settings", "process_priority_class", 0);

                if (value != (uint)System.Diagnostics.ProcessPriorityClass.Normal)
                    return false;

                value = GetUInt32Ini(ref ini_data, "settings", "thread_priority", 0);

                if (value != (uint)System.Diagnostics.ThreadPriorityLevel.Normal)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The strictest checker: it requires one fixed layout, in which only the left stick is in
        /// use. Each test returns false at the first mismatch, so the order of the tests only
        /// changes which key is read first, not the result. SetIniGUIType__fortnite_simple writes
        /// every key tested here.
        /// </summary>
        public static bool GetIniGUIType__is_fortnite_simple(ref IniParser.Model.IniData ini_data, bool bIgnorePriority=false)
        {
            uint value = GetUInt32Ini(ref ini_data, "left_thumb_stick", "enabled", 0);

            if (value == 0)
                return false;


            value = GetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key", 0);
            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key2", 0);
            if (value != 0)
                return false;

            // Both flags must be exactly 1, not just nonzero.
            value = GetUInt32Ini(ref ini_data, "left_thumb_stick", "socd", 0);
            if (value != 1)
                return false;

            value = GetUInt32Ini(ref ini_data, "left_thumb_stick", "circle", 0);
            if (value != 1)
                return false;

            // Within FORTNITE_BASIC this also requires speed_right to be exactly 100.
            if (!IsStickConfigWithinLimitsForGUIType(ref ini_data, (int)GUI_TYPE.FORTNITE_BASIC, true, false))
                return false;

            value = GetUInt32Ini(ref ini_data, "right_thumb_stick", "enabled", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "dpad", "enabled", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "left_trigger", "enabled", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "right_trigger", "enabled", 0);

            if (value != 0)
                return false;

            string selectString;
            // Every button must be unmapped in both its primary (key_) and secondary (key2_)
            // binding, for every name in k2x_ini_button_names.
            for (int i = 0; i < k2x_ini_button_names.Length; i++)
            {
                selectString = "key_button_" + k2x_ini_button_names[i];
                value = GetUInt32Ini(ref ini_data, "buttons", selectString, 0);

                if (value != 0)
                    return false;

                selectString = "key2_button_" + k2x_ini_button_names[i];
                value = GetUInt32Ini(ref ini_data, "buttons", selectString, 0);

                if (value != 0)
                    return false;
            }

            value = GetUInt32Ini(ref ini_data, "settings", "hook_method", 0);

            if (value != 0)
                return false;

            // Passing value, which is 0 at this point, as the default makes a missing
            // hook_method_mouse count as 0.
            value = GetUInt32Ini(ref ini_data, "settings", "hook_method_mouse", value);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "qol_mouse", "confine_mouse_key", 0);

            if (value != 0)
                return false;


            if (!bIgnorePriority)
            {
                value = GetUInt32Ini(ref ini_data, "settings", "process_priority_class", 0);

                if (value != (uint)System.Diagnostics.ProcessPriorityClass.Normal)
                    return false;

                value = GetUInt32Ini(ref ini_data, "settings", "thread_priority", 0);

                if (value != (uint)System.Diagnostics.ThreadPriorityLevel.Normal)
                    return false;
            }

            // A missing bus_jump_fix defaults to 1 and so passes; only an explicit 0 fails.
            value = GetUInt32Ini(ref ini_data, "qol_fortnite", "bus_jump_fix", 1);

            if (value == 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "qol_foreground_window", "auto_confine_gamepad", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "qol_foreground_window", "auto_confine_mouse", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "leftstick_redirect", "hold_key", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "leftstick_redirect", "hold_key2", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "leftstick_redirect", "toggle_key", 0);

            if (value != 0)
                return false;

            value = GetUInt32Ini(ref ini_data, "leftstick_redirect", "toggle_key2", 0);

            if (value != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Writes the new gui_type in decimal, then moves the INI into that type's limits.
        /// CONFIG_EXPERT and any other unlisted type get only the gui_type write.
        /// </summary>
        public static void SetIniGUIType__forcedChange(ref IniParser.Model.IniData ini_data, GUI_TYPE guiType)
        {

            SetUInt32Ini(ref ini_data, "settings", "gui_type", (uint)guiType, false);

            switch (guiType)
            {
                case GUI_TYPE.GENERIC_USE:
                    SetIniGUIType__generic_use(ref ini_data);
                    break;
                case GUI_TYPE.FORTNITE_ADVANCED:
                    SetIniGUIType__fortnite_advanced(ref ini_data);
                    break;
                case GUI_TYPE.FORTNITE_BASIC:
                    SetIniGUIType__fortnite_simple(ref ini_data);
                    break;
            }

        }

        /// <summary>
        /// Loads one stick set, replaces each right-hand angle outside the gui_type limits with the
        /// midpoint of its range and saves the stick back. In-range angles are kept.
        /// </summary>
        private static void ForceStickConfigWithinLimitsForGUIType(ref IniParser.Model.IniData ini_data, int gui_type, bool bIsLeft, bool bIsModifier)
        {
            ThumbStick ts = new ThumbStick();
            LoadThumbStick(ref ini_data, ref ts, bIsLeft, bIsModifier);
            if (gui_type == (int)GUI_TYPE.FORTNITE_BASIC)
            {
                if (ts.speed_right != 100)
                    ts.speed_right = 100f;
            }

            float diag_up_min = THUMB_config_minmax[gui_type, 0, 0];
            float diag_up_max = THUMB_config_minmax[gui_type, 0, 1];

            float strafes_min = THUMB_config_minmax[gui_type, 1, 0];
            float strafes_max = THUMB_config_minmax[gui_type, 1, 1];

            float diag_down_min = THUMB_config_minmax[gui_type, 2, 0];
            float diag_down_max = THUMB_config_minmax[gui_type, 2, 1];

            // Midpoints of the second block are (45 + 76.113) / 2 = 60.5565 for diagonal up,
            // stored as "60.557", then 90 for strafes and 135 for diagonal down.
            if (ts.right_up < diag_up_min || ts.right_up > diag_up_max)
                ts.right_up = diag_up_min + (diag_up_max - diag_up_min) / 2;

            if (ts.right < strafes_min || ts.right > strafes_max)
                ts.right = strafes_min + (strafes_max - strafes_min) / 2;

            if (ts.right_down < diag_down_min || ts.right_down > diag_down_max)
                ts.right_down = diag_down_min + (diag_down_max - diag_down_min) / 2;

            // Saving through SetThumbStickValues rebuilds the left, up and down angles and all
            // eight speeds even when no angle changed. So this also evens out speeds that differed
            // per direction.
            SetThumbStickValues(ref ini_data, bIsLeft, bIsModifier, ts.right, ts.right_up, ts.right_down, ts.speed_right);
        }

        /// <summary>
        /// Forces all four stick sets into GENERIC_USE limits, including those of disabled sticks
        /// and unused modifier sets. GetIniGUIType__is_generic_use skips those sets, so the result
        /// passes that checker whichever flags are set.
        /// </summary>
        private static void SetIniGUIType__generic_use(ref IniParser.Model.IniData ini_data)
        {
            const int gui_type_number = (int)GUI_TYPE.GENERIC_USE;

            ForceStickConfigWithinLimitsForGUIType(ref ini_data, gui_type_number, true, false);
            ForceStickConfigWithinLimitsForGUIType(ref ini_data, gui_type_number, true, true);

            ForceStickConfigWithinLimitsForGUIType(ref ini_data, gui_type_number, false, false);
            ForceStickConfigWithinLimitsForGUIType(ref ini_data, gui_type_number, false, true);

        }


        /// <summary>
        /// Enables the left stick and forces both its sets into FORTNITE_ADVANCED limits. It then
        /// disables the right stick and resets the hook and priority keys that
        /// GetIniGUIType__is_fortnite_advanced tests.
        /// </summary>
        private static void SetIniGUIType__fortnite_advanced(ref IniParser.Model.IniData ini_data)
        {
            const int gui_type_number = (int)GUI_TYPE.FORTNITE_ADVANCED;

            SetUInt32Ini(ref ini_data, "left_thumb_stick", "enabled", 1, false);

            ForceStickConfigWithinLimitsForGUIType(ref ini_data, gui_type_number, true, false);
            ForceStickConfigWithinLimitsForGUIType(ref ini_data, gui_type_number, true, true);

            SetUInt32Ini(ref ini_data, "right_thumb_stick", "enabled", 0, false);

            //remove any env special flags:
            SetUInt32Ini(ref ini_data, "settings", "hook_method", 0, false);
            SetUInt32Ini(ref ini_data, "settings", "hook_method_mouse", 0, false);
              
            // These use the hex default and are written as "0x20" and "0x0". GetUInt32Ini reads
            // them back as 32 and 0.
            SetUInt32Ini(ref ini_data, "settings", "process_priority_class", (uint)System.Diagnostics.ProcessPriorityClass.Normal);
            SetUInt32Ini(ref ini_data, "settings", "thread_priority", (uint)System.Diagnostics.ThreadPriorityLevel.Normal);
        }


        /// <summary>
        /// Writes every key that GetIniGUIType__is_fortnite_simple tests, with the value that check
        /// accepts. Only the left stick's non-modifier angles are forced, since the checker ignores
        /// the modifier set once the modifier keys are cleared.
        /// </summary>
        private static void SetIniGUIType__fortnite_simple(ref IniParser.Model.IniData ini_data)
        {
            const int gui_type_number = (int)GUI_TYPE.FORTNITE_BASIC;

            SetUInt32Ini(ref ini_data, "left_thumb_stick", "enabled", 1, false);

            //disable modifiers

            SetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key", 0);
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key2", 0);

            //ensure new lthumb defaults:

            SetUInt32Ini(ref ini_data, "left_thumb_stick", "socd", 1, false);
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "circle", 1, false);

            //ensure strafes are between GUI simple's 90 +/- 15
            //only check this one and leave -> only calculates if !(strafes >= min && strafes <= max)
            ForceStickConfigWithinLimitsForGUIType(ref ini_data, gui_type_number, true, false);

            SetUInt32Ini(ref ini_data, "right_thumb_stick", "enabled", 0, false);
            SetUInt32Ini(ref ini_data, "dpad", "enabled", 0, false);
            SetUInt32Ini(ref ini_data, "left_trigger", "enabled", 0, false);
            SetUInt32Ini(ref ini_data, "right_trigger", "enabled", 0, false);
            
            string selectString;
            for (int i = 0; i < k2x_ini_button_names.Length; i++)
            {
                selectString = "key_button_" + k2x_ini_button_names[i];
                SetUInt32Ini(ref ini_data, "buttons", selectString, 0);

                selectString = "key2_button_" + k2x_ini_button_names[i];
                SetUInt32Ini(ref ini_data, "buttons", selectString, 0);
            }

            //remove any env special flags:
            SetUInt32Ini(ref ini_data, "settings", "hook_method", 0, false);
            SetUInt32Ini(ref ini_data, "settings", "hook_method_mouse", 0, false);
            SetUInt32Ini(ref ini_data, "qol_mouse", "confine_mouse_key", 0);

            SetUInt32Ini(ref ini_data, "settings", "process_priority_class", (uint)System.Diagnostics.ProcessPriorityClass.Normal);
            SetUInt32Ini(ref ini_data, "settings", "thread_priority", (uint)System.Diagnostics.ThreadPriorityLevel.Normal);

            /*
                QoL section
                */


            SetUInt32Ini(ref ini_data, "qol_fortnite", "bus_jump_fix", 1, false);
            SetUInt32Ini(ref ini_data, "qol_foreground_window", "auto_confine_gamepad", 0, false);
            SetUInt32Ini(ref ini_data, "qol_foreground_window", "auto_confine_mouse", 0, false);

            SetUInt32Ini(ref ini_data, "leftstick_redirect", "hold_key", 0);
            SetUInt32Ini(ref ini_data, "leftstick_redirect", "hold_key2", 0);
            SetUInt32Ini(ref ini_data, "leftstick_redirect", "toggle_key", 0);
            SetUInt32Ini(ref ini_data, "leftstick_redirect", "toggle_key2", 0);


        }

        /// <summary>
        /// Adjusts the left stick's diagonal-up angle when the emulate type changes, so the value
        /// fits that type's slider maximum. It saves and returns true only when it changes the
        /// value. Otherwise it writes nothing and returns false.
        /// </summary>
        public static bool GUIType_FortniteBasic_verify_diag_up_max_angle_no_gui_check(ref IniParser.Model.IniData ini_data, uint new_emulate_type)
        {
            ThumbStick ts = new ThumbStick();
            LoadThumbStick(ref ini_data, ref ts, true, false);
            
            float x360DiagUpperMax = THUMB_X360_CIRCLE_slider_minmax[(int)GUI_TYPE.FORTNITE_BASIC, 0, 1];
            float ds4DiagUpperMax = THUMB_DS4_slider_minmax[(int)GUI_TYPE.FORTNITE_BASIC, 0, 1];

            // Type 0 uses the maximum of 76.112 from THUMB_X360_CIRCLE_slider_minmax; any other
            // type uses 75.911 from THUMB_DS4_slider_minmax. The other type's maximum is matched
            // exactly, which works because SetFloatIni stores it as three decimals that parse back
            // to the same float as the constant.
            if (new_emulate_type == 0)
            {
                // xbox
                if (ts.right_up == ds4DiagUpperMax || ts.right_up > x360DiagUpperMax)
                {
                    ts.right_up = x360DiagUpperMax;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // dualshock 4
                if (ts.right_up == x360DiagUpperMax || ts.right_up > ds4DiagUpperMax)
                {
                    ts.right_up = ds4DiagUpperMax;
                }
                else
                {
                    return false;
                }

            }

            // Saving this way rewrites all sixteen left-stick keys from the right-hand values, so
            // the mirrored left_up follows the new diagonal.
            SetThumbStickValues(ref ini_data, true, false, ts.right, ts.right_up, ts.right_down, ts.speed_right);

            return true;
        }

        /// <summary>
        /// The same adjustment, applied only when the stored gui_type maps to FORTNITE_BASIC.
        /// Out-of-range gui_type values map to GENERIC_USE and so return false.
        /// </summary>
        public static bool GUIType_FortniteBasic_verify_diag_up_max_angle(ref IniParser.Model.IniData ini_data, uint new_emulate_type)
        {
            uint gui_type = GetUInt32Ini(ref ini_data, "settings", "gui_type", 0);

            GUI_TYPE gui_type_enum = (gui_type <= (uint)GUI_TYPE.CONFIG_EXPERT ? (GUI_TYPE)gui_type : GUI_TYPE.GENERIC_USE);

            if (gui_type_enum != GUI_TYPE.FORTNITE_BASIC)
            {
                return false;
            }

            return GUIType_FortniteBasic_verify_diag_up_max_angle_no_gui_check(ref ini_data, new_emulate_type);
        }

        /// <summary>
        /// Sets every *_block flag to the same 1 or 0 in decimal. This covers both sticks'
        /// direction and modifier keys, triggers, dpad, each button's key_ and key2_ bindings, and
        /// the confine-mouse key. GetBlockKeys samples a few of these flags to report the state.
        /// </summary>
        public static void SetBlockKeys(ref IniParser.Model.IniData ini_data, bool bBlock)
        {
            uint dwBlock = (uint)(bBlock ? 1 : 0);

            /*
                * Left stick
                */

            // mod key
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key_block", dwBlock, false);
            // left
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "left_key_block", dwBlock, false);
            // right
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "right_key_block", dwBlock, false);
            // up
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "up_key_block", dwBlock, false);
            // down
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "down_key_block", dwBlock, false);

            // mod key 2
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "mod_select_key2_block", dwBlock, false);
            // left 2
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "left_key2_block", dwBlock, false);
            // right 2
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "right_key2_block", dwBlock, false);
            // up 2
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "up_key2_block", dwBlock, false);
            // down 2
            SetUInt32Ini(ref ini_data, "left_thumb_stick", "down_key2_block", dwBlock, false);

            /*
                * Right stick
                */

            // mod key
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "mod_select_key_block", dwBlock, false);
            // left
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "left_key_block", dwBlock, false);
            // right
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "right_key_block", dwBlock, false);
            // up
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "up_key_block", dwBlock, false);
            // down
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "down_key_block", dwBlock, false);

            // mod key 2
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "mod_select_key2_block", dwBlock, false);
            // left 2
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "left_key2_block", dwBlock, false);
            // right 2
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "right_key2_block", dwBlock, false);
            // up 2
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "up_key2_block", dwBlock, false);
            // down 2
            SetUInt32Ini(ref ini_data, "right_thumb_stick", "down_key2_block", dwBlock, false);

            /*
                * Triggers
                */

            SetUInt32Ini(ref ini_data, "left_trigger", "key_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "right_trigger", "key_block", dwBlock, false);

            SetUInt32Ini(ref ini_data, "left_trigger", "key2_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "right_trigger", "key2_block", dwBlock, false);

            /*
                * DPad
                */
            SetUInt32Ini(ref ini_data, "dpad", "left_key_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "dpad", "right_key_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "dpad", "up_key_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "dpad", "down_key_block", dwBlock, false);

            SetUInt32Ini(ref ini_data, "dpad", "left_key2_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "dpad", "right_key2_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "dpad", "up_key2_block", dwBlock, false);
            SetUInt32Ini(ref ini_data, "dpad", "down_key2_block", dwBlock, false);

            /*
                * Buttons
                */

            string keyName;
            for (int i = 0; i < k2x_ini_button_names.Length; i++)
            {
                keyName = "key_button_" + k2x_ini_button_names[i] + "_block";
                SetUInt32Ini(ref ini_data, "buttons", keyName, dwBlock, false);
                keyName = "key2_button_" + k2x_ini_button_names[i] + "_block";
                SetUInt32Ini(ref ini_data, "buttons", keyName, dwBlock, false);
            }

            /*
                * QoL
                */
            SetUInt32Ini(ref ini_data, "qol_mouse", "confine_mouse_key_block", dwBlock, false);
        }

        /// <summary>
        /// Summarizes the block state from the four primary left-stick direction flags, where a
        /// missing flag counts as 1. It returns 0 when the sum is 0, 1 when the sum is 4, and 2 for
        /// any other sum.
        /// </summary>
        public static int GetBlockKeys(ref IniParser.Model.IniData ini_data)
        {
            uint blocked_keys = GetUInt32Ini(ref ini_data, "left_thumb_stick", "left_key_block", 1);
                 blocked_keys += GetUInt32Ini(ref ini_data, "left_thumb_stick", "right_key_block", 1);
                 blocked_keys += GetUInt32Ini(ref ini_data, "left_thumb_stick", "up_key_block", 1);
                 blocked_keys += GetUInt32Ini(ref ini_data, "left_thumb_stick", "down_key_block", 1);

            // For example, flags 1, 1, 0, 1 sum to 3 and return 2, while an INI with none of these
            // keys sums to 4 and returns 1.
            if (blocked_keys == 0)
                return 0;

            if (blocked_keys == 4)
                return 1;

            //else 2, default
            return 2;
        }



        /// <summary>
        /// Key-name suffixes for button bindings. Each entry yields "key_button_&lt;name&gt;",
        /// "key2_button_&lt;name&gt;" and their "_block" forms in the "buttons" section.
        /// </summary>
        public static string[] k2x_ini_button_names =   {   "A",
                                                            "B",
                                                            "X",
                                                            "Y",
                                                            "LB",
                                                            "RB",
                                                            "Start",
                                                            "Select",
                                                            "L3",
                                                            "R3",
                                                            "PStp",
                                                            "PSps"  };

        // used in GUI:

        public static string[] k2x_x360_trigger_names =   { "LT", "RT" };
        /// <summary>
        /// Display labels with twelve entries each, the same count as k2x_ini_button_names. Each
        /// trigger array holds two names.
        /// </summary>
        public static string[] k2x_x360_button_names =    {   "A",
                                                            "B",
                                                            "X",
                                                            "Y",
                                                            "LB",
                                                            "RB",
                                                            "Start",
                                                            "Back",      /* Xbox 360 */
                                                            "LS",        /* Xbox 360 calls this "left stick click" */
                                                            "RS",        /* Xbox 360 calls this "right stick click" */
                                                            "[DS4] Touch Pad",
                                                            "[DS4] PlayStation"   };

        public static string[] k2x_ds4_trigger_names =  { "L2", "R2" };
        public static string[] k2x_ds4_button_names =   {  "Cross",
                                                            "Circle",
                                                            "Square",
                                                            "Triangle",
                                                            "L1",
                                                            "R1",
                                                            "Options",
                                                            "Share",
                                                            "L3",
                                                            "R3",
                                                            "Touch Pad",
                                                            "PlayStation"   };

    }
}
