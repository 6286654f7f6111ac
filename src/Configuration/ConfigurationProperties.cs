/*
 * Copies three values out of Settings into an object whose properties carry Category and
 * Description attributes, which System.ComponentModel tools use to group and label them.
 */
using p16dbg.UI.Windows.UserInterface.Properties;
using System.ComponentModel;
using System.Drawing;

namespace p16dbg.Configuration
{
    /// <summary>
    /// The settings that the configuration window changes; each property has the name and type
    /// of its setting
    /// </summary>
    public class ConfigurationProperties
    {
        [Category("Debug window"), Description("Font of the source code window")]
        public Font DebugWindowFont { get; set; }

        [Category("Toolbars"), Description("Place of the debug toolbar")]
        public Point ToolStrip1Position { get; set; }

        [Category("Toolbars"), Description("Place of the connection toolbar")]
        public Point ToolStrip3Position { get; set; }

        public static ConfigurationProperties GetConfigurationPropertiesFrom(Settings settings)
        {
            // Each property is filled from the setting of the same name, and nothing here writes a
            // change back to Settings.
            return new ConfigurationProperties
            {
                DebugWindowFont = settings.DebugWindowFont,
                ToolStrip1Position = settings.ToolStrip1Position,
                ToolStrip3Position = settings.ToolStrip3Position
            };
        }
    }
}
