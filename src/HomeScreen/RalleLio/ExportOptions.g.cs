using System.Linq;

namespace HomeScreen.RalleLio
{
    /// <summary>
    /// ExportOptions
    /// </summary>
    public sealed partial class ExportOptions : global::Windows.UI.Xaml.Controls.Grid, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        private const string kAltLocale = "en-us";
        private const string kAltFormat = "docx";

        /// <summary>
        /// Occurs when an export options UI operation has completed.
        /// </summary>
        public event global::HomeScreen.RalleLio.ExportOptions.CompletedDelegate Completed;
        /// <summary>
        /// A delegate that receives notification when an export options UI operation has completed.
        /// </summary>
        /// <param name="instance">
        /// A reference to the ExportOptions instance that completed an operation.
        /// </param>
        /// <param name="format">
        /// A string that specifies the selected format.
        /// </param>
        /// <param name="ocrLanguage">
        /// A string that specifies the language to be used for converting scanned data.
        /// </param>
        /// <param name="exportedFileName">
        /// A string that shows the recommended file name of a converted file.
        /// </param>
        public delegate void CompletedDelegate(global::HomeScreen.RalleLio.ExportOptions instance, string format, string ocrLanguage, string exportedFileName);

        public ExportOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ExportOptions.Init()
        /// </summary>
        public void Init(global::CPDF.ExportPDFFormats formats, global::CPDF.Locales locales)
        {
            mTargetFormatList.SelectionChanged += mTargetFormatList_SelectionChanged;

            var localeName = System.Globalization.CultureInfo.CurrentCulture.Name;
            foreach (var formatName in formats.Extensions)
            {
                string description = formats.GetDescription(formatName, localeName);
                if (description == null)
                {
                    description = formats.GetDescription(formatName, kAltLocale);
                    if (description == null)
                    {
                        continue;
                    }
                }

                mTargetFormatList.Items.Add(new Format { Extension = formatName, Description = description });
            }
            if (mTargetFormatList.Items.Count > 0)
            {
                Format target = null;
                var preferredFormat = JalvoZa.Preferences.ExportFormat;
                if (preferredFormat != null)
                {
                    target = GetFormatItem(preferredFormat);
                }
                if (target == null)
                {
                    target = GetFormatItem(kAltFormat);
                    if (target == null)
                    {
                        target = mTargetFormatList.Items[0] as Format;
                    }
                }
                // select target format now.
                if (target != null)
                {
                    mTargetFormatList.SelectedItem = target;
                    target.IsSelected = true;
                }
            }

            foreach (var localeCode in locales.LocalCodes)
            {
                string localeDisplayName = locales.GetLocaleDisplayName(localeCode);
                if (localeDisplayName != null)
                {
                    mOCRLocaleList.Items.Add(new OCRLocale { Name = localeCode, Description = localeDisplayName });
                }
            }

            if (mOCRLocaleList.Items.Count > 0)
            {
                OCRLocale target = null;
                var preferredLocale = JalvoZa.Preferences.ExportOcrLanguage;
                if (preferredLocale != null)
                {
                    target = GetLocaleItem(preferredLocale);
                }
                if (target == null)
                {
                    target = GetLocaleItem(localeName);
                    if (target == null)
                    {
                        target = GetLocaleItem(kAltLocale);
                        if (target == null)
                        {
                            target = mOCRLocaleList.Items[0] as OCRLocale;
                        }
                    }
                }
                // select target language now.
                if (target != null)
                {
                    mOCRLocaleList.SelectedItem = target;
                }
            }

            mExportButton.Click += OnExportButtonClick;
            mCancelButton.Click += OnCancelButtonClick;
        }

        private Format GetFormatItem(string formatName)
        {
            try
            {
                return mTargetFormatList.Items.First(item => (item as Format)?.Extension == formatName) as Format;
            }
            catch { return null; }
        }

        private OCRLocale GetLocaleItem(string localeName)
        {
            localeName = localeName.ToLower();
            try
            {
                return mOCRLocaleList.Items.First(item => (item as OCRLocale)?.Name == localeName) as OCRLocale;
            }
            catch { return null; }
        }

        private void mTargetFormatList_SelectionChanged(object sender, global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            foreach (object removed in e.RemovedItems)
            {
                Format item = removed as Format;
                if (item == null) return;
                item.IsSelected = false;
            }
            foreach (object added in e.AddedItems)
            {
                Format item = added as Format;
                if (item == null) return;
                item.IsSelected = true;
            }
        }

        private string Format
        {
            get
            {
                var format = mTargetFormatList.SelectedItem as Format;
                return format?.Extension;
            }
        }

        private string OcrLanguage
        {
            get
            {
                var locale = mOCRLocaleList.SelectedItem as OCRLocale;
                return locale?.Name;
            }
        }

        private string ExportedFileName
        {
            get { return null; }
        }

        private void OnExportButtonClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
        {
            JalvoZa.Preferences.ExportFormat = this.Format;
            JalvoZa.Preferences.ExportOcrLanguage = OcrLanguage;

            Completed?.Invoke(this, this.Format, OcrLanguage, ExportedFileName);
        }

        private void OnCancelButtonClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
        {
            Completed?.Invoke(this, null, null, null);
        }
    }

    class Format : JalvoZa.Common.BindableBase
    {
        public string Extension { get; set; }
        public string Description { get; set; }
        bool mIsSelected = false;
        public bool IsSelected
        {
            get
            {
                return this.mIsSelected;
            }
            set
            {
                if (value == this.mIsSelected) return;
                this.mIsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public override string ToString()
        {
            return Description;
        }
    }

    class OCRLocale
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public sealed class BooleanToColorConverter : global::Windows.UI.Xaml.Data.IValueConverter
    {
        private static global::Windows.UI.Xaml.Media.SolidColorBrush ParseColorValue(object objColor)
        {
            Windows.UI.Color color;

            if (objColor is string)
            {
                color = ParseColorString((string)objColor);
            }
            else if (objColor is Windows.UI.Color)
            {
                color = (Windows.UI.Color)objColor;
            }
            else if (objColor is Windows.UI.Xaml.Media.SolidColorBrush)
            {
                color = ((Windows.UI.Xaml.Media.SolidColorBrush)objColor).Color;
            }
            else
            {
                throw new System.ArgumentException();
            }

            return new Windows.UI.Xaml.Media.SolidColorBrush(color);
        }

        private static Windows.UI.Color ParseColorString(string strColor)
        {
            if (strColor == null)
                throw new System.ArgumentNullException();

            byte alpha;
            int value;

            if (strColor.Length == 7)  // #RRGGBB
            {
                value = int.Parse(strColor.Substring(1), System.Globalization.NumberStyles.AllowHexSpecifier);
                alpha = 255;
            }
            else if (strColor.Length == 9)  // #AARRGGBB
            {
                value = int.Parse(strColor.Substring(1), System.Globalization.NumberStyles.AllowHexSpecifier);
                int v = value & 0xffffff;
                alpha = (byte)((value >> 24) & 0xff);
                value = v;
            }
            else
            {
                throw new System.ArgumentException(strColor);
            }

            if (strColor[0] != '#')
            {
                throw new System.ArgumentException(strColor);
            }

            byte red = (byte)((value >> 16) & 0xff);
            byte green = (byte)((value >> 8) & 0xff);
            byte blue = (byte)((value) & 0xff);

            return Windows.UI.Color.FromArgb(alpha, red, green, blue);
        }

        private global::Windows.UI.Xaml.Media.SolidColorBrush mFalseColor = new global::Windows.UI.Xaml.Media.SolidColorBrush(global::Windows.UI.Colors.Black);

        public object FalseColor
        {
            get { return this.mFalseColor; }
            set { this.mFalseColor = ParseColorValue(value); }
        }

        private global::Windows.UI.Xaml.Media.SolidColorBrush mTrueColor = new global::Windows.UI.Xaml.Media.SolidColorBrush(global::Windows.UI.Colors.White);

        public object TrueColor
        {
            get { return this.mTrueColor; }
            set { this.mTrueColor = ParseColorValue(value); }
        }

        #region IValueConverter

        public object Convert(object objValue, System.Type targetType, object parameter, string language)
        {
            return ((bool)objValue) ? this.mTrueColor : this.mFalseColor;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
        #endregion
    }
}
