/*
 * Runs a script in the WebView's current page that rewrites each anchor's href, replacing
 * "readermobile:" with "about:", and awaits it with the given token.
 */
using Adobe.Utils;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;

namespace Adobe.Inma
{
    internal static class WebPageLinkFixer
    {
        public static async Task FixUp(WebView webView, CancellationToken cancellationToken)
        {
            // JavaScript's replace with a string pattern changes only the first occurrence in each
            // href, and anchors without an href are skipped.
            var script = @"
			var original = [];
			var modified = [];
			var links = document.getElementsByTagName('a');
			var numLinks = links.length;
			for (var i = 0; i < numLinks; i++)
			{
				var link = links[i];
				original[i] = link.toString();

				var href = link.getAttribute('href');
				if (href === null) continue;
				href = href.replace('readermobile:', 'about:');
				link.setAttribute('href', href);
				modified[i] = link.getAttribute('href');
			}

			// Return original and modified links for debugging.
			var result = original.toString() + ' | ' + modified.toString();
			return result;
		";
            var result = await webView.ExecuteJavaScriptAsync(script, cancellationToken);
        }
    }
}
