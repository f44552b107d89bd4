/*
 * Turns sign-in status reports into calls to a show/hide callback. Progress is shown (true) while
 * connecting, signing in or after authorization, and hidden (false) while the sign-in screen is
 * showing or once signed in. Connecting or signing in also makes the given elements visible;
 * nothing here hides them again, and kConnected changes nothing.
 */
using System;
using Windows.UI.Xaml;

namespace Services.Utils.OAuth
{
    sealed class SignInProgressHelper : IProgress<SignInStatus>
    {
        readonly Action<bool> mShowHideProc;
        readonly UIElement[] mUIElements;

        public SignInProgressHelper(Action<bool> showProgressProc, params UIElement[] uiElements)
        {
            this.mShowHideProc = showProgressProc;
            // A copy, so later changes to the caller's array don't change which elements are
            // shown.
            this.mUIElements = (UIElement[])uiElements.Clone();
        }

        void System.IProgress<SignInStatus>.Report(SignInStatus status)
        {
            switch (status)
            {
                case SignInStatus.kConnecting:
                case SignInStatus.kSigningIn:
                    ShowUIElements();
                    mShowHideProc(true);
                    break;

                case SignInStatus.kSignInScreenIsShowing:
                    mShowHideProc(false);
                    break;

                case SignInStatus.kAuthorized:
                    mShowHideProc(true);
                    break;
                case SignInStatus.kSignedIn:
                    mShowHideProc(false);
                    break;
                case SignInStatus.kConnected:
                    break;
            }
        }

        void ShowUIElements()
        {
            foreach (var el in mUIElements)
            {
                el.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
        }
    }
}
