/*
 * Starts file actions from synchronous callers without waiting for them: each void method wraps
 * its work in an async lambda, invokes it and discards the returned task. Deletion goes through
 * FolderItemsDeleteAsync, which asks for yes/no confirmation, shows a progress popup while every
 * item deletes, and hides the popup when done. Save-as copies the file, then refreshes its parent
 * folder. Export, convert, upload and link sharing each hand the files to their own control
 * through SafeCall.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using HomeScreen.RalleLio;

using JalvoZa;
using JalvoZa.Controls;
using JalvoZa.Util;

using HomeScreen.ViewModel;

using Files;

namespace HomeScreen
{
    internal static class FileOperations
    {
        public static void FolderItemDelete(IFolderItemViewModel item)
        {
            Func<Task> task = async () =>
            {
                await FileOperations.FolderItemsDeleteAsync(new IFolderItemViewModel[] {item});
            };
            task();
        }

        public static void FolderItemsDelete(IEnumerable<IFolderItemViewModel> items)
        {
            // Reads the sequence once, so the count switch and the delete loop both work on the
            // same fixed array.
            var itemsArray = new List<IFolderItemViewModel>(items).ToArray();
            Func<Task> task = async () =>
            {
                await FileOperations.FolderItemsDeleteAsync(itemsArray);
            };

            task();
        }

        public static async Task FolderItemsDeleteAsync(IFolderItemViewModel[] items)
        {
            // With CancellationToken.None, the ThrowIfCancellationRequested checks below never
            // throw.
            var cancellationToken = CancellationToken.None;

            string title, message;

            // An empty array returns before any dialog is shown. One item uses the singular title
            // and message; two or more use the plural ones.
            switch (items.Length)
            {
                case 0:
                    return;

                case 1:
                    title = LocalizedStrings.IDS_DELETE_ITEM_ALERT_TITLE;
                    message = LocalizedStrings.IDS_DELETE_ITEM_ALERT_MESSAGE;
                    break;

                default:
                    title = LocalizedStrings.IDS_DELETE_ITEMS_ALERT_TITLE;
                    message = LocalizedStrings.IDS_DELETE_ITEMS_ALERT_MESSAGE;
                    break;
            }
            bool confirmed = await Utils.ShowYesNoAsync(title, message);
            cancellationToken.ThrowIfCancellationRequested();
            if (!confirmed) return;
            // The popup appears only after the user confirms, and the finally block hides it even
            // if a delete faults.
            ProgressPopup.Instance.Show(LocalizedStrings.IDS_DELETING_FILE_OR_FILES);
            try
            {
                var deleteItemTasks = new Task[items.Length];
                for (var index = 0; index < items.Length; index++)
                {
                    // Every delete is started before any is awaited, so they run concurrently.
                    // WhenAll then waits for all of them and rethrows if any failed.
                    deleteItemTasks[index] = items[index].DoDeleteAsync();
                }
                await Task.WhenAll(deleteItemTasks);
                cancellationToken.ThrowIfCancellationRequested();
            }
            finally
            {
                ProgressPopup.Instance.Hide();
            }
        }

        public static void FileSaveAs(FileViewModel fileModel)
        {
            Func<Task> task = async () =>
            {
                var cancellationToken = CancellationToken.None;
                IFile file = await fileModel.GetFileAsync(cancellationToken);
                // A null file skips both the copy and the refresh.
                if (file != null)
                {
                    await FileCopy.CopyIFileAsync(file, false, cancellationToken, null);
                    var folder = fileModel.Parent;
                    // The folder is refreshed only after the copy has finished, and only when the
                    // file model has a parent.
                    if (folder != null)
                    {
                        await folder.RefreshAsync(cancellationToken);
                    }
                }
            };

            task();
        }

        public static void FileExport(IEnumerable<FileViewModel> files)
        {
            Func<Task> task = async () => await SafeCall.Invoke(() => ExportPDFControl.Execute(files));
            task();
        }

        public static void FileConvert(IEnumerable<FileViewModel> files)
        {
            Func<Task> task = async () => await SafeCall.Invoke(() => CreatePDFControl.Execute(files));
            task();
        }

        public static void FileUpload(IEnumerable<FileViewModel> files)
        {
            Func<Task> task = async () => await SafeCall.Invoke(() => RalleLioUploadControl.Execute(files));
            task();
        }

        public static void SharePublicLink(IEnumerable<FileViewModel> files)
        {
            Func<Task> task = async () => await SafeCall.Invoke(() => ShareFile.Execute(files));
            task();
        }
    }
}
