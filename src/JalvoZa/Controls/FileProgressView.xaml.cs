/*
 * Provides the download-progress view and its bindable model. FileProgressViewModel exposes the
 * file's name and type plus Minimum, Maximum and Value, and Progress turns
 * IProgress<DownloadProgressValue> reports into Value. Every setter also raises a change for
 * Fraction, because it is computed from the other three and bound views would otherwise keep a
 * stale value.
 */
namespace JalvoZa.Controls
{
    using System;
    using System.Text;
    using Windows.Foundation;
    using Windows.UI.Core;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Navigation;
    using Files;
    using Windows.ApplicationModel.Core;
    using Windows.Storage;
    using Adobe.Utils.Net;
    using JalvoZa.Common;
    using System.IO;

    public sealed partial class FileProgressView : UserControl
    {
        public FileProgressView()
        {
            this.InitializeComponent();
        }
    }

    public sealed class FileProgressViewModel : BindableBase
    {
        IFile mFile;
        float mMinimum;
        float mMaximum;
        float mValue;

        public FileProgressViewModel(IFile file)
        {
            // A null file is rejected here so the name and type getters can dereference mFile
            // without checks.
            if (file == null)
            {
                throw new ArgumentNullException();
            }
            mFile = file;
        }

        public IFile File { get { return mFile; } }
        public string FileName { get { return mFile.FileName; } }
        /// <summary>
        /// A file with no known type shows an empty string instead of null.
        /// </summary>
        public string FileType { get { return mFile.GetFileType() ?? ""; } }

        public float Minimum
        {
            get { return mMinimum; }
            set
            {
                // Assigning the current value raises no notifications; Maximum and Value follow
                // the same rule.
                if (value == mMinimum)
                {
                    return;
                }
                mMinimum = value;
                OnPropertyChanged("Minimum");
                OnPropertyChanged("Fraction");
            }
        }

        public float Maximum
        {
            get { return mMaximum; }
            set
            {
                if (value == mMaximum)
                {
                    return;
                }
                mMaximum = value;
                OnPropertyChanged("Maximum");
                OnPropertyChanged("Fraction");
            }
        }

        public float Value
        {
            get { return mValue; }
            set
            {
                if (value == mValue)
                {
                    return;
                }
                mValue = value;
                OnPropertyChanged("Value");
                OnPropertyChanged("Fraction");
            }
        }

        public float Fraction
        {
            get
            {
                // A zero range, such as before Maximum is set, yields 0 instead of an infinite or
                // NaN result; with Minimum 0, Maximum 1 and Value 0.25 the result is 0.25.
                var range = Maximum - Minimum;
                if (range == 0)
                {
                    return 0;
                }
                return Value / range;
            }
        }

        public string Message
        {
            get
            {
                // Looked up from the app's localized resources on every read.
                return App.LocalizedResource.GetString("IDS_CLOUD_DOWNLOADING_STR");
            }
        }
    }

    internal sealed class Progress: IProgress<DownloadProgressValue>
    {
        readonly FileProgressViewModel mViewModel;
        readonly long mStartTime = DateTime.Now.Ticks;

        public Progress(FileProgressViewModel viewModel)
        {
            this.mViewModel = viewModel;

            // Fixing the range at 0 to 1 makes Fraction equal the reported value, so a report of
            // 0.4 gives Fraction 0.4.
            mViewModel.Minimum = 0;
            mViewModel.Maximum = 1.0f;
        }

        public void Report(DownloadProgressValue progress)
        {
            var currentValue = progress.progress;
            // A report equal to the previous value is dropped by the Value setter without
            // notifications.
            mViewModel.Value = currentValue;
        }
    }
}
