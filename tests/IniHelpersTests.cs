using System.IO;
using IniParser.Model;
using IniParser.Parser;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class IniHelpersTests
    {
        /// <summary>The built-in default profile, as the first run writes it.</summary>
        private static IniData DefaultProfile()
        {
            TestEnv.Fresh();
            return new IniDataParser().Parse(File.ReadAllText(K2XFolder.DumpAllProfiles()));
        }

        [Fact]
        public void TransformDirection_CircleAndSquareGate()
        {
            // The angle is measured from straight up, so x = 100·sin30° = 50 and y = 100·cos30° =
            // 86.603. With the square gate, the larger component is scaled to 100, so x =
            // 100·tan30° = 57.735.
            IniHelpers.TransformDirection(30, 100, true, 0, 100, out float x, out float y);
            Assert.Equal(50f, x, 3);
            Assert.Equal(86.603f, y, 3);

            IniHelpers.TransformDirection(30, 100, false, 0, 100, out x, out y);
            Assert.Equal(57.735f, x, 3);
            Assert.Equal(100f, y, 3);
        }

        [Fact]
        public void TransformDirection_SpeedZeroAndOverHundred()
        {
            // Speed 0 gives the centre whatever the angle.
            IniHelpers.TransformDirection(90, 0, true, 0, 100, out float x, out float y);
            Assert.Equal(0f, x);
            Assert.Equal(0f, y);

            // 450 folds to 90, and speed 150 is clamped to full deflection.
            IniHelpers.TransformDirection(450, 150, true, 0, 100, out x, out y);
            Assert.Equal(100f, x, 3);
            Assert.Equal(0f, y, 3);
        }

        [Fact]
        public void SetThumbStickValues_MirrorsTheLeftSide()
        {
            IniData ini = new IniData();
            // The left side mirrors the angles: left = 360 − 80 = 280, left_up = 360 − 60 = 300,
            // left_down = 360 − 135 = 225. Values are written with three decimals.
            IniHelpers.SetThumbStickValues(ref ini, true, false, 80f, 60f, 135f, 70f);

            Assert.Equal("280.000", ini["left_thumb_stick"]["left"]);
            Assert.Equal("300.000", ini["left_thumb_stick"]["left_up"]);
            Assert.Equal("225.000", ini["left_thumb_stick"]["left_down"]);
            Assert.Equal("0.000", ini["left_thumb_stick"]["up"]);
            Assert.Equal("180.000", ini["left_thumb_stick"]["down"]);
            Assert.Equal("70.000", ini["left_thumb_stick"]["speed_left_down"]);
        }

        [Fact]
        public void GetThumbStickValues_FoldsAnglesAndClampsSpeed()
        {
            IniData ini = new IniData();
            ini["right_thumb_stick"]["mod_right"] = "-30";
            ini["right_thumb_stick"]["mod_right_up"] = "400";
            ini["right_thumb_stick"]["mod_right_down"] = "135";
            ini["right_thumb_stick"]["mod_speed_right"] = "150";

            // false selects right_thumb_stick, and true selects the mod_ keys. Angles fold into
            // 0..360: −30 → 330, 400 → 40. Speed is clamped to 0..100.
            IniHelpers.GetThumbStickValues(ref ini, false, true, out float strafes, out float up, out float down, out float speed);
            Assert.Equal(330f, strafes);
            Assert.Equal(40f, up);
            Assert.Equal(135f, down);
            Assert.Equal(100f, speed);

            ini["right_thumb_stick"]["mod_speed_right"] = "-5";
            IniHelpers.GetThumbStickValues(ref ini, false, true, out _, out _, out _, out speed);
            Assert.Equal(0f, speed);
        }

        [Fact]
        public void DefaultProfile_PassesItsOwnGuiType()
        {
            IniData ini = DefaultProfile();
            Assert.True(IniHelpers.IsIniGUITypeCorrect(ref ini));
            Assert.Equal(GUI_TYPE.FORTNITE_BASIC, IniHelpers.GetIniGUITypeMinimal(ref ini));
        }

        [Fact]
        public void FortniteSimpleCheck_FailsWithTheRightStickOn()
        {
            IniData ini = DefaultProfile();
            Assert.True(IniHelpers.GetIniGUIType__is_fortnite_simple(ref ini));
            ini["right_thumb_stick"]["enabled"] = "1";
            Assert.False(IniHelpers.GetIniGUIType__is_fortnite_simple(ref ini));
        }

        [Fact]
        public void FortniteAdvancedCheck_FailsWithAHookMethod()
        {
            IniData ini = DefaultProfile();
            Assert.True(IniHelpers.GetIniGUIType__is_fortnite_advanced(ref ini));
            ini["settings"]["hook_method"] = "1";
            Assert.False(IniHelpers.GetIniGUIType__is_fortnite_advanced(ref ini));
        }

        [Fact]
        public void GenericUseCheck_FailsWithAnAngleOutOfRange()
        {
            IniData ini = DefaultProfile();
            Assert.True(IniHelpers.GetIniGUIType__is_generic_use(ref ini));
            ini["right_thumb_stick"]["enabled"] = "1";
            ini["right_thumb_stick"]["right"] = "200";
            Assert.False(IniHelpers.GetIniGUIType__is_generic_use(ref ini));
        }

        [Fact]
        public void ForcedChange_MakesTheProfilePassTheNewType()
        {
            IniData ini = DefaultProfile();
            ini["right_thumb_stick"]["enabled"] = "1";
            // These edits make the profile fail the simple Fortnite check: right stick on, button
            // A bound, and angles moved.
            ini["buttons"]["key_button_A"] = "0x20";
            IniHelpers.SetThumbStickValues(ref ini, true, false, 120f, 10f, 170f, 50f);
            Assert.False(IniHelpers.GetIniGUIType__is_fortnite_simple(ref ini));

            IniHelpers.SetIniGUIType__forcedChange(ref ini, GUI_TYPE.FORTNITE_BASIC);

            // gui_type "1" is what FORTNITE_BASIC is stored as.
            Assert.Equal("1", ini["settings"]["gui_type"]);
            Assert.True(IniHelpers.IsIniGUITypeCorrect(ref ini));
        }

        [Fact]
        public void HexNumbers_RoundTripAndFallBack()
        {
            IniData ini = new IniData();
            // Hex is written in upper case with a 0x prefix. A value that does not parse gives the
            // passed default, 7.
            IniHelpers.SetUInt32Ini(ref ini, "s", "u", 255);
            Assert.Equal("0xFF", ini["s"]["u"]);
            Assert.Equal(255u, IniHelpers.GetUInt32Ini(ref ini, "s", "u"));

            IniHelpers.SetInt32Ini(ref ini, "s", "i", -1);
            Assert.Equal(-1, IniHelpers.GetInt32Ini(ref ini, "s", "i"));

            ini["s"]["bad"] = "0xZZ";
            Assert.Equal(7u, IniHelpers.GetUInt32Ini(ref ini, "s", "bad", 7));
            Assert.Equal(7, IniHelpers.GetInt32Ini(ref ini, "s", "bad", 7));
        }

        [Fact]
        public void Utf16Strings_RoundTripAndFallBack()
        {
            IniData ini = new IniData();
            IniHelpers.SetStringUTF16(ref ini, "s", "t", "Fenster ü");
            Assert.Equal("Fenster ü", IniHelpers.GetStringUTF16(ref ini, "s", "t"));

            // An empty string reads back as empty, not as the fallback "x".
            IniHelpers.SetStringUTF16(ref ini, "s", "e", "");
            Assert.Equal("", IniHelpers.GetStringUTF16(ref ini, "s", "e", "x"));

            // Plain text that isn't hex of even length reads back as it is.
            ini["s"]["odd"] = "abc";
            ini["s"]["even"] = "zz";
            Assert.Equal("abc", IniHelpers.GetStringUTF16(ref ini, "s", "odd"));
            Assert.Equal("zz", IniHelpers.GetStringUTF16(ref ini, "s", "even"));
        }
    }
}
