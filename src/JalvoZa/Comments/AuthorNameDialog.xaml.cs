/*
 * Asks the user for an author name inside a GenericDialog and reports what they chose. Display
 * exposes the private async _Display as a WinRT IAsyncOperation. _Display builds this control with
 * the default name prefilled, shows it with save and skip buttons, and maps the button result to
 * an AuthorNameResult. Focus moves to the text field once the field has loaded.
 */
using ARComponentDll;
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Environment = System.Environment;
using Windows.UI.Core;
using JalvoZa.Controls;

namespace JalvoZa.Comments
{
    public sealed partial class AuthorNameDialog : UserControl
    {
        /// <summary>
        /// The constructor is private, so code outside this class gets the dialog through Display.
        /// </summary>
        private AuthorNameDialog(string defaultAuthorName)
        {
            // Required to initialize variables
            this.InitializeComponent();

            this.AuthorField.Text = defaultAuthorName;

            // Setting focus on Loaded seems to be the most consistent
            // way of restoring the position. Setting focus in the
            // constructor did not work.
            this.AuthorField.Loaded += (sender, otherObject) =>
            {
                RestoreFocus();
            };
        }

        ~AuthorNameDialog()
        {
        }

        public static IAsyncOperation<AuthorNameResult> Display(string defaultAuthorName)
        {
            return _Display(defaultAuthorName).AsAsyncOperation<AuthorNameResult>();
        }

        private async static Task<AuthorNameResult> _Display(string defaultAuthorName)
        {
            var inner = new AuthorNameDialog(defaultAuthorName);
            // This starting value is replaced in every branch below.
            var auResult = new AuthorNameResult(string.Empty, AuthorNameChoice.Skip);

            GenericDialog gd = new GenericDialog();

            // The primary button is labelled save and the secondary is labelled skip, both
            // lowercased.
            var gdResult = await gd.ShowAsync(inner, LocalizedStrings.IDS_SAVE_STR.ToLower(), LocalizedStrings.IDS_SKIP_STR.ToLower());

            if(gdResult == GenericDialogResult.Primary)
            {
                auResult = new AuthorNameResult(inner.AuthorField.Text, AuthorNameChoice.Save);
            }
            else if(gdResult == GenericDialogResult.Secondary)
            {
                // Skip still carries whatever text is in the field.
                auResult = new AuthorNameResult(inner.AuthorField.Text, AuthorNameChoice.Skip);
            }
            else
            {
                // Any result other than primary or secondary gives CancelOne with an empty name.
                auResult = new AuthorNameResult(string.Empty, AuthorNameChoice.CancelOne);
            }

            return auResult;
        }

        private void RestoreFocus()
        {
            this.AuthorField.Focus(FocusState.Programmatic);
        }
    }
}
