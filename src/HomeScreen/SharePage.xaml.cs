/*
 * Handles a share-target activation. When navigation carries a ShareOperation, the work runs on
 * the UI dispatcher inside SafeCall: it takes the first shared StorageFile, wraps it as a file
 * object through ExternalLocalFileSource and hands it to CreatePDFControl.Execute. After a
 * 7-second pause the page navigates back twice and reports completion. Any exception is reported
 * to the sharing app and also shown in a local dialog.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Adobe.Utils;
using JalvoZa;
using JalvoZa.Controls;
using JalvoZa.Util;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.DataTransfer.ShareTarget;
using Windows.UI.Core;
using HomeScreen.RalleLio;
using Files;
using Files.External;

namespace HomeScreen
{
    public partial class SharePage : PlatformPage
    {
        public SharePage()
        {
            InitializeComponent();
        }

        protected async override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var shareOperation = e.Parameter as ShareOperation;
            // Any other parameter, including null, leaves the page with nothing to do.
            if (shareOperation != null)
            {
                await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                {
                    // SafeCall.Invoke routes a failure from the body to ExceptionHandler, together
                    // with the same operation.
                    await SafeCall.Invoke(
                        async () =>
                        {
                            await _OnActivated(shareOperation);
                            await Task.Delay(7000); // let the flyout open, then close it
                            this.GoBack();
                            this.GoBack();
                            // Completion is reported only after both GoBack calls; an exception
                            // before this point takes the error path instead.
                            shareOperation.ReportCompleted();
                        },
                        ex => ExceptionHandler(shareOperation, ex));
                });
            }
        }

        private static Task ExceptionHandler(ShareOperation shareOperation, Exception ex)
        {
            // Attempt to report the error back to the caller.  It is fine if this fails.
            string errorMessage = ExceptionUtils.GetDisplayMessage(ex);
            shareOperation.ReportError(errorMessage);
            // Also show the error locally.
            return JalvoZa.Utils.ShowExceptionMessageDialogAsync(ex);
        }

        private static async Task _OnActivated(ShareOperation shareOperation)
        {
            var data = shareOperation.Data;

            // Shares without storage items, or whose items include no file, return without doing
            // anything.
            if (data.Contains(StandardDataFormats.StorageItems))
            {
                var items = await data.GetStorageItemsAsync();

                if (items != null && items.Count > 0)
                {
                    Windows.Storage.StorageFile file = null;
                    // Only the first item that is a StorageFile is used, and any later files are
                    // ignored.
                    foreach (Windows.Storage.IStorageItem item in items)
                    {
                        Windows.Storage.StorageFile storageFile = item as Windows.Storage.StorageFile;
                        if (storageFile != null)
                        {
                            file = storageFile;
                            break;
                        }
                    }

                    if (file != null)
                    {
                        var properties = data.Properties;

                        Windows.UI.Xaml.Media.Imaging.BitmapImage thumbnail;

                        // A thumbnail is loaded into a BitmapImage only when the share supplies
                        // one.
                        if (properties.Thumbnail != null)
                        {
                            thumbnail = new Windows.UI.Xaml.Media.Imaging.BitmapImage();
                            var stream  = await properties.Thumbnail.OpenReadAsync();
                            thumbnail.SetSource(stream);
                        }
                        else
                            thumbnail = null;
                     

                        // The shared file is converted to the program's IFile type before
                        // CreatePDFControl receives it.
                        IFile fileObject = await ExternalLocalFileSource.Instance.FromStorageFile(file);
                     
                        await HomeScreen.RalleLio.CreatePDFControl.Execute(fileObject);
                    }
                }
            }
        }
    }
}
