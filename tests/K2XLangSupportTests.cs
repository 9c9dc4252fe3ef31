/*
 * Checks that asking K2XLangSupport for the code "EN" still yields English, recognised by its ISO
 * 639-1 code "en" and its generic Cancel text.
 */
using System.Collections.Generic;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class K2XLangSupportTests
    {
        [Fact]
        public void GetLanguage_UnknownCodeFallsBackToEnglish()
        {
            List<string> codes = new List<string>();
            K2XLanguage lang = K2XLangSupport.GetLanguage("EN", ref codes);

            Assert.Equal("en", lang.ISO_639_1);
            Assert.Equal("Cancel", lang.genericText.Cancel);
        }
    }
}
