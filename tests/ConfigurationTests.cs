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
            fixture.Handler("testeToolStripMenuItem_Click");
            ConfigurationWindow window = fixture.Field<ConfigurationWindow>("configurationWindow");
            Assert.True(fixture.Run(() => window.Visible));
            window.NewSettings.DebugWindowFont = new Font(FontFamily.GenericMonospace, size);
            fixture.Run(() => typeof(ConfigurationWindow).GetMethod("propertyGrid_PropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, null }));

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
            ChangeFont(14f);
            fixture.Run(() => fixture.Field<ConfigurationWindow>("configurationWindow").Close());
        }
    }
}
