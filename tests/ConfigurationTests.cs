/*
 * Checks, through the shared main window, that a font edited in the configuration window is saved
 * to the settings store and applied to the source window, both on the first opening and after the
 * window was closed and opened again.
 */
using p16dbg.UI.Windows.Controls;
using p16dbg.UI.Windows.UserInterface.Properties;
using System.Drawing;
using System.Reflection;
using Xunit;

namespace p16dbg.Tests
{
    [Collection("Form")]
    public class ConfigurationTests
    {
        private readonly FormFixture fixture;

        public ConfigurationTests(FormFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Opens the window from its menu item's handler and edits the font as the property grid
        /// would
        /// </summary>
        private void ChangeFont(float size)
        {
            fixture.Handler("configurationToolStripMenuItem_Click");
            ConfigurationWindow window = fixture.Field<ConfigurationWindow>("configurationWindow");
            Assert.True(fixture.Run(() => window.Visible));
            window.NewSettings.DebugWindowFont = new Font(FontFamily.GenericMonospace, size);
            // The private handler is invoked by reflection on the UI thread, with a null sender
            // and null arguments.
            fixture.Run(() => typeof(ConfigurationWindow).GetMethod("propertyGrid_PropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, null }));

            // Reloading from the store means the asserts pass only if the change was saved, not
            // merely held in memory.
            Settings.Default.Reload();
            Assert.Equal(size, Settings.Default.DebugWindowFont.Size);
            Assert.Equal(size, fixture.Run(() => fixture.TextArea.Font.Size));
        }

        [Fact]
        public void AChangedFontIsSavedAndAppliedAlsoAfterTheWindowIsReopened()
        {
            ChangeFont(12f);
            fixture.Run(() => fixture.Field<ConfigurationWindow>("configurationWindow").Close());
            Assert.True(fixture.Field<ConfigurationWindow>("configurationWindow").IsDisposed);
            // A toolbar moved while the window is closed keeps its place when the reopened one saves
            Point place = Settings.Default.ToolStrip3Position;
            // The Reload in ChangeFont drops this unsaved change unless the reopened window's save
            // writes the current value, so the assert after it checks exactly that.
            Settings.Default.ToolStrip3Position = new Point(place.X + 7, place.Y);
            ChangeFont(14f);
            Assert.Equal(new Point(place.X + 7, place.Y), Settings.Default.ToolStrip3Position);
            fixture.Run(() => fixture.Field<ConfigurationWindow>("configurationWindow").Close());
            // Restores and saves the old position so later runs start from it.
            Settings.Default.ToolStrip3Position = place;
            Settings.Default.Save();
        }
    }
}
