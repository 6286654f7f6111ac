using p16dbg.Configuration;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace p16dbg.UI.Windows.Controls
{
    /// <summary>
    /// Edits the settings that can be changed; closing it disposes it
    /// </summary>
    public partial class ConfigurationWindow : DockContent
    {
        public event EventHandler PropertyChanged;

        public ConfigurationWindow(ConfigurationProperties settings)
        {
            InitializeComponent();
            NewSettings = settings;
            propertyGrid.SelectedObject = settings;
        }

        /// <summary>
        /// The edited settings
        /// </summary>
        public ConfigurationProperties NewSettings { get; private set; }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
