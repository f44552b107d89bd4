/*
 * Supplies the code-behind for a help panel. Two buttons answer with a message dialog titled with
 * the app's display name, and a third opens the support forum address in the system launcher. The
 * panel's place-view start step finishes at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.System;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using JalvoZa.Controls;

namespace HomeScreen
{
    /// <summary>
    /// Displays help, example files, links to the store.
    /// </summary>
    public partial class Help : Grid, IPlaceView
    {
        #region Constructors

        public Help()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Awaiting the dialog keeps this handler running until the user dismisses it.
        /// </summary>
        private async void OnHowToClick(object sender, RoutedEventArgs e)
        {
            await new MessageDialog("\"How To\" is not yet implemented.", JalvoZa.App.Instance.DisplayName).ShowAsync();
        }

        private async void OnWhatsNewClick(object sender, RoutedEventArgs e)
        {
            await new MessageDialog("\"What's New\" is not yet implemented.", JalvoZa.App.Instance.DisplayName).ShowAsync();
        }

        private void OnShareFeedbackClick(object sender, RoutedEventArgs e)
        {
            // The launch operation is not awaited, so the handler returns before the launcher
            // reports a result.
            Launcher.LaunchUriAsync(JalvoZa.App.Instance.SupportForumUri);
        }

        #endregion

        #region IPlace Members

        Task IPlaceView.ViewStarting(PlatformPage page, CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }

        #endregion
    }
}
