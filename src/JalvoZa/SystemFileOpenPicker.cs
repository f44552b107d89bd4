/*
 * Shows the system picker for one PDF and returns a task that yields the chosen file, or null. The
 * wait for the app's activation is registered before the picker launches, and that activation's
 * arguments become the result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace JalvoZa
{
    public static class SystemFileOpenPicker
    {
        public static Task<StorageFile> ShowAsync()
        {
            try
            {
                var continuationTask = ActivatedEventAdapter.Instance.RegisterForTask().ContinueWith(t =>
                {
                    if (t.Status == TaskStatus.RanToCompletion)
                    {
                        var args = t.Result;
                        var pickerArgs = args as FileOpenPickerContinuationEventArgs;
                        if (pickerArgs != null)
                        {
                            var files = pickerArgs.Files;
                            // Only the first entry is used, and only if it is a StorageFile; an
                            // empty selection yields null.
                            if (files.Count > 0 && files[0] is StorageFile)
                            {
                                return (StorageFile)files[0];
                            }
                        }
                    }
                    return null;
                });

                var fileOpener = new FileOpenPicker();
                fileOpener.ViewMode = PickerViewMode.List;
                fileOpener.FileTypeFilter.Add(".pdf");
                fileOpener.PickSingleFileAndContinue();

                return continuationTask;
            }
            catch (Exception)
            {
                // If registering or launching throws, callers get an already completed null
                // instead of an exception.
                return Task.FromResult((StorageFile)null);
            }
        }
    }
}
