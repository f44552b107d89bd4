using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace HomeScreen.RalleLio
{
    /// <summary>
    /// Base of the full-screen cloud workflows (create, export, upload, share). A workflow shows
    /// at most its web view (sign-in and offers), its progress panel and its own elements, and runs
    /// DoWorkFlow once under the token that WorkFlow cancels on back.
    /// </summary>
    public abstract class WorkFlowControl : Grid, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected abstract Task DoWorkFlow(CancellationToken cancellationToken);

        protected abstract WebView WebView { get; }

        protected abstract JalvoZa.InProgressPanel Progress { get; }

        /// <summary>
        /// The workflow's elements other than the web view and the progress panel.
        /// </summary>
        protected virtual UIElement[] UIElements
        {
            get { return new UIElement[0]; }
        }

        internal Task Run(CancellationToken cancellationToken)
        {
            return DoWorkFlow(cancellationToken);
        }

        protected void SetProgressVisibility(bool isVisible)
        {
            Progress.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the given elements and collapses the others; with none given, all are hidden.
        /// </summary>
        protected void ShowSubElements(params UIElement[] elements)
        {
            var all = new UIElement[] { WebView, Progress }.Concat(UIElements);
            foreach (var element in all)
            {
                if (element != null)
                    element.Visibility = elements.Contains(element) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
