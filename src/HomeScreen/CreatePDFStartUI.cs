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
  internal static class CreatePDFStartUI
  {
    public static Task<bool> ShowIfNeededAsync(WelroFenInstance welroFen, WebView webView, Action<bool> showProgressProc, CancellationToken token)
    {
      // Passing true here is the only difference from ExportPDFStartUI, which passes false.
      return StartUI.ShowIfNeededAsync(welroFen, webView, showProgressProc, true, token);
    }
  }
}
