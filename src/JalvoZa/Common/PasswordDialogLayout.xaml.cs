using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa
{
    /// <summary>
    /// Content of the password prompt: the file's name, a password box, and the wrong-password
    /// text once an attempt has failed.
    /// </summary>
    public sealed partial class PasswordDialogLayout : UserControl
    {
        private int mAttemptCount;

        public PasswordDialogLayout()
        {
            InitializeComponent();
            TitleText.Text = LocalizedStrings.IDS_PASSWORD_DIALOG_TITLE;
            InvalidPasswordText.Text = LocalizedStrings.IDS_PASSWORD_INVALID_STR;
            PasswordField.PlaceholderText = LocalizedStrings.IDS_PASSWORD_STR;
            Loaded += (sender, e) => PasswordField.Focus(FocusState.Programmatic);
        }

        public string FileName
        {
            get { return FileNameText.Text; }
            set { FileNameText.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Failed attempts so far. From the first failure on, the wrong-password text shows and
        /// the box is emptied for the next try.
        /// </summary>
        public int AttemptCount
        {
            get { return mAttemptCount; }
            set
            {
                mAttemptCount = value;
                InvalidPasswordText.Visibility = mAttemptCount > 0 ? Visibility.Visible : Visibility.Collapsed;
                if (mAttemptCount > 0)
                {
                    PasswordField.Password = string.Empty;
                }
            }
        }

        public string EnteredPassword
        {
            get { return PasswordField.Password; }
        }

        public void SetIsEnabled(bool isEnabled)
        {
            PasswordField.IsEnabled = isEnabled;
            if (isEnabled)
            {
                PasswordField.Focus(FocusState.Programmatic);
            }
        }
    }
}
