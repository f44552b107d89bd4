/*
 * Maps each background file operation type to localized status strings and supplies cached status
 * icons for showing conversions on the home screen. Each Get...Message method routes through
 * GetMessage, which looks up the operation's runtime type in a lazily built table, picks one
 * string from the matching entry, and formats the operation's expected file name into it. The icon
 * class separately loads each bitmap on first use and keeps it for later calls.
 */
using Adobe.Files.Background;
using Adobe.Files.Background.WelroFen;
using JalvoZa;
using WelroFen.Files;
using System;
using System.Collections.Generic;

namespace HomeScreen.ViewModel
{
    internal sealed class ConversionData
    {
        public static string GetStartMessage(IBackgroundFileOp backgroundFileOp)
        {
            return GetMessage(backgroundFileOp, d => d.StartMessage);
        }

        public static string GetDoneMessage(IBackgroundFileOp backgroundFileOp)
        {
            return GetMessage(backgroundFileOp, d => d.DoneMessage);
        }

        public static string GetErrMessage(IBackgroundFileOp backgroundFileOp)
        {
            return GetMessage(backgroundFileOp, d => d.ErrMessage);
        }

        public static string GetWaitingMessage(IBackgroundFileOp backgroundFileOp)
        {
            return GetMessage(backgroundFileOp, d => d.WaitingMessage);
        }

        public static string GetProgressMessage(IBackgroundFileOp backgroundFileOp)
        {
            return GetMessage(backgroundFileOp, d => d.ProgressMessage);
        }

        /// <summary>
        /// Lookup is by exact runtime type, so a subclass of a table key finds no entry and yields
        /// null. A found entry whose chosen string is null also yields null. Otherwise the string
        /// is used as a format pattern with ExpectedFileName as argument {0}, so a pattern like
        /// "Uploading {0}" with expected name "a.pdf" gives "Uploading a.pdf".
        /// </summary>
        private static string GetMessage(IBackgroundFileOp backgroundFileOp, Func<ConversionData, string> stringProc)
        {
            Type type = backgroundFileOp.GetType();

            if (Table.ContainsKey(type))
            {
                ConversionData data = Table[type];
                string s = stringProc(data);
                return (s == null ? null : string.Format(s, backgroundFileOp.ExpectedFileName));
            }

            return null;
        }

        /// <summary>
        /// Built on the first read and cached in sTable for every later call. Each entry sets only
        /// ErrMessage, WaitingMessage and ProgressMessage, so the start and done getters return
        /// null for the four listed operation types.
        /// </summary>
        private static Dictionary<Type, ConversionData> Table
        {
            get
            {
                if (sTable == null)
                {
                    sTable = new Dictionary<Type, ConversionData>();
                    sTable[typeof(UploadConversionOperation)] = new ConversionData
                    {
                        ErrMessage = LocalizedStrings.IDS_CLOUD_SHARE_UPLOAD_ERROR,
                        WaitingMessage = LocalizedStrings.IDS_CLOUD_WAITING_PROGRESS_TEXT,
                        ProgressMessage = LocalizedStrings.IDS_CLOUD_UPLOADING_PROGRESS_TEXT
                    };

                    // When adding a new conversion type, add a corresponding entry to the table below.
                    sTable[typeof(CreateConversionOperation)] = new ConversionData
                    {
                        ErrMessage = LocalizedStrings.IDS_CLOUD_SHARE_CREATE_ERROR,
                        WaitingMessage = LocalizedStrings.IDS_CLOUD_WAITING_PROGRESS_TEXT,
                        ProgressMessage = LocalizedStrings.IDS_CLOUD_CONVERTING_PROGRESS_TEXT
                    };
                    sTable[typeof(ExportConversionOperation)] = new ConversionData
                    {
                        ErrMessage = LocalizedStrings.IDS_CLOUD_SHARE_EXPORT_ERROR,
                        WaitingMessage = LocalizedStrings.IDS_CLOUD_WAITING_PROGRESS_TEXT,
                        ProgressMessage = LocalizedStrings.IDS_CLOUD_CONVERTING_PROGRESS_TEXT
                    };
                    sTable[typeof(ModifyCloudFile)] = new ConversionData
                    {
                        ErrMessage = LocalizedStrings.IDS_CLOUD_SAVE_ERROR,
                        WaitingMessage = LocalizedStrings.IDS_CLOUD_WAITING_PROGRESS_TEXT,
                        ProgressMessage = LocalizedStrings.IDS_CLOUD_SAVING_PROGRESS_TEXT
                    };
                }

                return sTable;
            }
        }

        /// <summary>
        /// Per-type message patterns; each may hold a {0} placeholder that receives the expected
        /// file name.
        /// </summary>
        private string StartMessage;
        private string DoneMessage;
        private string ErrMessage;
        private string WaitingMessage;
        private string ProgressMessage;
        /// <summary>
        /// Backing store for Table; null until the first lookup.
        /// </summary>
        private static Dictionary<Type, ConversionData> sTable;
    }

    /// <summary>
    /// Status icons for background operations, each loaded from the app's assets on first read and
    /// reused afterwards; if the loader returns null, the next read tries again.
    /// </summary>
    internal static class ConversionIcons
    {
        public static Windows.UI.Xaml.Media.ImageSource Complete
        {
            get
            {
                if (sCompleteIcon == null)
                    sCompleteIcon = JalvoZa.ResourceUtils.GetAssetBitmap("complete.png");

                return sCompleteIcon;
            }
        }

        public static Windows.UI.Xaml.Media.ImageSource HardError
        {
            get
            {
                if (sHardErrorIcon == null)
                    sHardErrorIcon = JalvoZa.ResourceUtils.GetAssetBitmap("permanent.png");

                return sHardErrorIcon;
            }
        }

        public static Windows.UI.Xaml.Media.ImageSource SoftError
        {
            get
            {
                if (sSoftErrorIcon == null)
                    sSoftErrorIcon = JalvoZa.ResourceUtils.GetAssetBitmap("temporary.png");

                return sSoftErrorIcon;
            }
        }

        #region private fields

        private static Windows.UI.Xaml.Media.ImageSource sCompleteIcon;
        private static Windows.UI.Xaml.Media.ImageSource sHardErrorIcon;
        private static Windows.UI.Xaml.Media.ImageSource sSoftErrorIcon;

        #endregion
    }
}
