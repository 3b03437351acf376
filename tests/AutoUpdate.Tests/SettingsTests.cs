/*
 * Checks that ShortCut_Name starts at its default and that a value that is saved and reloaded is
 * read back.
 */
using AutoUpdate.Properties;
using Xunit;

namespace AutoUpdate.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ShortCutNameStartsAtItsDefaultAndKeepsASavedValue()
        {
            var settings = Settings.Default;
            try
            {
                Assert.Equal("AutoUpdate_VL2VoSong", settings.ShortCut_Name);

                settings.ShortCut_Name = "Saved shortcut";
                settings.Save();
                settings.Reload();

                Assert.Equal("Saved shortcut", settings.ShortCut_Name);
            }
            finally
            {
                // Resetting in finally restores the default even when an assertion fails, so the
                // next run starts clean.
                settings.Reset();
            }
        }
    }
}
