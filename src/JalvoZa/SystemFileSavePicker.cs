/*
 * Shows the system save picker offering only a PDF type and returns the chosen file, or null. The
 * task waiting for the app's next activation is created before the picker launches, and its
 * continuation turns that activation into the picked StorageFile.
 */
using Windows.ApplicationModel.Activation;
using Windows.Storage;
using Windows.Storage.Pickers;
using System;
using System.IO;
using System.Threading.Tasks;

namespace JalvoZa
{
    public static class SystemFileSavePicker
    {
        private static string GetSuggestedFileName(string fileName)
        {
            fileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
            // For example, "Report.pdf" becomes "Report - " followed by the localized copy label.
            fileName = fileName + " - " + App.LocalizedResource.GetString("IDS_COPY_COMMAND_LABEL");

            return fileName;
        }

        public static async Task<StorageFile> ShowAsync(string fileName)
        {
            Task<StorageFile> pickTask = ActivatedEventAdapter.Instance.RegisterForTask().ContinueWith((t) =>
            {
                // A faulted or cancelled wait, or an activation that is not a save-picker
                // continuation, yields null.
                if (t.Status == TaskStatus.RanToCompletion)
                {
                    var args = t.Result as FileSavePickerContinuationEventArgs;
                    if (args != null)
                    {
                        return args.File;
                    }
                }

                return null;
            });

            FileSavePicker savePicker = new FileSavePicker();
            savePicker.FileTypeChoices.Add("PDF", new string[] { ".pdf" });
            savePicker.SuggestedFileName = GetSuggestedFileName(fileName);

            savePicker.PickSaveFileAndContinue();

            return await pickTask;
        }
    }
}
