using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.System;

using Adobe.Utils;
using Adobe.Utils.Async;
using WelroFen.Instance;
using WelroFen.Reader;
using Windows.Storage.Streams;
using System.Runtime.InteropServices.WindowsRuntime;

namespace HomeScreen
{
  //============================================================================
  // This class exists to isolate the webView control from the rest of the app.
  // All control flow and state is managed internally to this class.
  internal sealed class RalleLioSubscribeScreen
  {
    //==========================================================================
    // Types
    public enum Status
    {
      kStarting = 1,
      kVisible,       // stage of the control where the visibility is being raised or lowered
      kLive,          // fully loaded and visible to the user (animations optional)
    };

    public enum Choice
    {
      kNone       = 1,     // continuation with no side effects
      kSignIn     = 2,     // the sign-in screen was requested
      kSubscribed = 3,     // when the subscribe button is clicked on the EULA screen
    };

    //==========================================================================
    // Constants
    private const string FixLinksScript = @"
		var result = new Array();
		var links = document.getElementsByTagName('a');
		for (var i=0; i<links.length; ++i)
		{
			var link = links[i];
			var attr = link.getAttribute('href');
			if (attr === null) continue;
			var href = attr.toString();
			var newHref = href.replace('readermobile','about');
			link.setAttribute('href', newHref);

			result[i] = links[i].getAttribute('href').toString();
		}
		return result.toString();
	";

    //==========================================================================
    // Fields
    private CancellationToken         mToken;
    private IProgress<Status>         mProgress;
    private Uri                       mUriPage;
    private Task<Choice>              mTask;
    private TaskCompletionSource<Choice> mTaskCompletionSource;

    //==========================================================================
    // Methods
    public static Task<Choice> ShowAsync(WebView webView, string baseLink, CancellationToken token, IProgress<Status> progress)
    {
      var screen = new RalleLioSubscribeScreen(webView, baseLink, token, progress);
      // The instance is reachable only through its event handlers and the completion handler, so
      // no reference is kept beyond the returned task.
      return screen.mTask;
    }

    //--------------------------------------------------------------------------
    private RalleLioSubscribeScreen(WebView webView, string baseLink, CancellationToken token, IProgress<Status> progress)
    {
      mToken = token;
      mProgress = progress;

      // Get the current locale string and map that to the subscribe page we should use.
      var language = LocaleUtils.GetLocale();
      // baseLink is a format string whose {0} receives the locale, so a link without a placeholder
      // navigates to the same page for every language.
      Uri navigateToURI = new Uri(string.Format(baseLink, language));
      
      webView.NavigationStarting  += OnNavigationStarting;
      webView.NavigationCompleted += OnNavigationCompleted;
      webView.DOMContentLoaded    += OnDOMLoaded;
      webView.ScriptNotify        += OnScriptNotified;

      // The task needs to be created before we navigate, since the order in which
      // events are raised is unclear.
      mTaskCompletionSource = new TaskCompletionSource<Choice>();
      // Completing or cancelling the task runs ShutDown, which detaches every handler and stops
      // the webView, so no further events reach this instance.
      mTask = mTaskCompletionSource.AttachCompletionHandler(token, () => { ShutDown(webView); });

      mUriPage = navigateToURI;
      // Navigation starts only after the handlers and task exist, so no early event finds a null
      // completion source.
      webView.Navigate(navigateToURI);
    }

    //--------------------------------------------------------------------------
    private void OnNavigationStarting(WebView webView, WebViewNavigationStartingEventArgs args)
    {
      // The empty bodies still go through WrapCall, so each event is routed through the completion
      // source.
      mTaskCompletionSource.WrapCall(() =>
      {
      });
    }

    //--------------------------------------------------------------------------
    private void OnNavigationCompleted(WebView webView, WebViewNavigationCompletedEventArgs args)
    {
      mTaskCompletionSource.WrapCall(() =>
      {
      });
    }

    //--------------------------------------------------------------------------
    private void OnDOMLoaded(WebView webView, WebViewDOMContentLoadedEventArgs args)
    {
      mTaskCompletionSource.WrapCall(() =>
      {
      });
    }

    //--------------------------------------------------------------------------
    // This method gets called in response to control requests from the javascript page:
    //  + "checkoutInitialized" fixes up the links and shows the page
    //  + "subscribeClicked|..." launches the purchase flow and completes the screen
    private async void OnScriptNotified(object sender, NotifyEventArgs args)
    {
      await mTaskCompletionSource.WrapCallAsync(async () =>
      {
        // shows the full page, and then fixes up the links to prevent navigation of the top-level
        // webView.
        if (args.Value.Equals("checkoutInitialized", StringComparison.CurrentCultureIgnoreCase))
        { // Why not have an enum "startreading", "startwork", "checkoutinit"? It would be neater.
          var webView = (WebView)sender;

          // Since the content of the webView is a remote webpage, access to the top-level javascript
          // page is blocked. Here we pass some javascript to the webView and run it in its own
          // context. The javascript modifies the links within the page, replacing the
          // 'readermobile' marker with 'about'.
          await FixupLinks(webView, mToken);
          // The button handler is attached only for pages other than app-pane.html; on that page
          // the task is not completed by link navigation here.
          if (!webView.Source.OriginalString.Contains("app-pane.html"))
          { // from now on, link clicks are handled by the button handler
            // Any later navigation, including a rewritten link click, now completes the screen
            // with the choice its link gives instead of leaving the page.
            webView.NavigationStarting += OnButtonTapped;
            mProgress.Report(Status.kLive);
          }
        }
        else if (args.Value.StartsWith("subscribeClicked|", StringComparison.CurrentCultureIgnoreCase))
        {
          #region Launch Purchase Flow
          WebView wView = (WebView)sender;
          Uri pageUri = wView.Source;
          if (pageUri.OriginalString.ToLower().Contains("exportpdf") || pageUri.OriginalString.ToLower().Contains("createpdf"))
          {
            mProgress.Report(Status.kStarting);

            // Export PDF pages map to the export pricing page and all others here to the PDF pack
            // page; the check repeats the lowercase test above.
            string relativePath = pageUri.OriginalString.ToLower().Contains("exportpdf") ?
              "export-pdf-online-pricing.html?trackingid=KKPTI" :
              "pdf-pack-pricing.html?trackingid=KKPTJ";

            WelroFenInstance instance = await ReaderWelroFenInstance.GetInstanceAsync(mToken);
            // A user who is not signed in gets no browser launch but the screen still completes
            // with kNone.
            if (instance.SignedIn)
            {
              // we are SignedIn... first get the JumpToken
              string clientId = JalvoZa.Preferences.Environment.JumpToken_TargetClientId;
              Uri targetUri = new Uri(string.Format("{0}{1}", JalvoZa.Preferences.Environment.JumpToken_TargetBaseUri, relativePath));

              // The jump token URI signs the user in on the pricing page opened in the system
              // browser.
              Uri launchUri = await instance.Session.GetJumpTokenURI(clientId, targetUri, mToken);
              await Windows.System.Launcher.LaunchUriAsync(launchUri);
            }

            // dismiss the screen
            mProgress.Report(Status.kLive);
            // A subscribe click from a page that is neither exportpdf nor createpdf leaves the
            // task incomplete and the screen open.
            mTaskCompletionSource.SetResult(() => Choice.kNone);
          }
          pageUri = null;
          #endregion
        }
      });
    }

    //========================================================================
    // Rewrites the links of the page and checks that all of them were redirected.
    private static async Task<bool> FixupLinks(WebView webView, CancellationToken token)
    {
      // The script returns every rewritten href joined with commas, so an href that itself
      // contains a comma is split into pieces here.
      string result = await webView.ExecuteJavaScriptAsync(FixLinksScript, token);

      bool clickRedirected = false;
      foreach (string href in result.Split(','))
      {
        // The first link not starting with "about:" makes the result false whatever came before
        // it.
        if (!href.StartsWith("about:"))
        { // outside URI found.... click redirect is incomplete
          clickRedirected = false;
          break;
        }
        else
        { // link is about:
          clickRedirected = true;
        }
      }
      // A page whose result splits into only about: links returns true; the caller ignores the
      // value.
      return clickRedirected;
    }

    //--------------------------------------------------------------------------
    private void OnButtonTapped(WebView webView, WebViewNavigationStartingEventArgs args)
    {
      // The first navigation after the links are fixed completes the screen, so any further
      // navigation is not followed.
      mTaskCompletionSource.SetResult(() =>
      {
        Choice choice = ChoiceFromUri(args.Uri);
        System.Diagnostics.Debug.WriteLine("Button Tapped uri=" + args.Uri);
        return choice;
      });
    }

    //--------------------------------------------------------------------------
    // The page's "readermobile:signin" link, rewritten to "about:signin", asks for the sign-in
    // screen; any other link only closes.
    private const string kSignInLink = "about:signin";

    internal static Choice ChoiceFromUri(Uri uri)
    {
      if (uri != null && string.Equals(uri.OriginalString, kSignInLink, StringComparison.OrdinalIgnoreCase))
        return Choice.kSignIn;

      return Choice.kNone;
    }

    //--------------------------------------------------------------------------
    private void ShutDown(WebView webView)
    {
      if (webView != null)
      {
        webView.NavigationStarting -= OnNavigationStarting;
        webView.NavigationCompleted -= OnNavigationCompleted;
        webView.DOMContentLoaded -= OnDOMLoaded;
        webView.NavigationStarting -= OnButtonTapped;
        webView.ScriptNotify -= OnScriptNotified;
        webView.Stop();
      }

      // Clearing these fields drops the references held to the progress reporter and the task.
      mProgress = null;
      mUriPage = null;
      mTask = null;
    }

    // event handlers above
    // event handlers below
    #region .. helper methods ..

    //--------------------------------------------------------------------------
    private void SaveSKUIDFromURI(string skuIdSubstring, string countryCodeSubstring, bool bIsEPDFTransaction)
    {
      if (!String.IsNullOrWhiteSpace(skuIdSubstring) && !String.IsNullOrWhiteSpace(countryCodeSubstring))
      {
      }
    }

    //--------------------------------------------------------------------------
    [Conditional("DEBUG")]
    static void LogResult(Choice choice)
    {
      switch (choice)
      {
        case Choice.kNone:
          break;

        case Choice.kSignIn:
          break;

        case Choice.kSubscribed:
          break;
      }
    }
    #endregion
  }

}
