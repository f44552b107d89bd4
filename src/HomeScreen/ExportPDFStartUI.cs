/*
 * Forwards its arguments unchanged to StartUI.ShowIfNeededAsync and returns that task.
 */
using System;
using System.Threading.Tasks;

using WelroFen.Instance;
using Windows.UI.Xaml.Controls;
using System.Threading;

namespace HomeScreen
{
  internal static class ExportPDFStartUI
  {
    public static Task<bool> ShowIfNeededAsync(WelroFenInstance welroFen, WebView webView, Action<bool> showProgressProc, CancellationToken token)
    {
      // Passing false here is the only difference from CreatePDFStartUI, which passes true.
      return StartUI.ShowIfNeededAsync(welroFen, webView, showProgressProc, false, token);
    }
  }
}
