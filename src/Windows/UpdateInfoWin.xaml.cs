/*
 * Shows the version and release notes held by the updater it is given, and closes itself when the
 * close button is clicked.
 */
using System.Windows;

namespace GalileoTTSConfig.Windows
{
    /// <summary>
    /// UpdateInfoWin.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateInfoWin : Window
    {
        public UpdateInfoWin(updaterLib.Updater updater)
        {
            InitializeComponent();
            version.Text = updater.version;
            notes.Text = updater.notes;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
