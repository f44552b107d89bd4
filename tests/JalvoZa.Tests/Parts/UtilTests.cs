/*
 * Tests small shared helpers. DocumentIcon picks an icon from a file's extension. MessageUtils
 * fills placeholders in localized strings. CallandFilter.InvokeAsync passes errors through a
 * mapper but lets cancellation and results through unchanged. SafeCall.Invoke hands errors to a
 * handler and drops cancellation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using JalvoZa.Util;
using Xunit;

namespace JalvoZa.Tests.Parts
{
    public class UtilTests
    {
        /// <summary>
        /// The match ignores case ("PDF"), and only the last extension of the name counts, so the
        /// dot in the folder "/a.b" does not matter. rtf counts as a Word icon, while an unknown
        /// extension and a null name both get the generic icon.
        /// </summary>
        [Theory]
        [InlineData("Report.PDF", DocumentIcon.PDF_ICON)]
        [InlineData("/a.b/photo.jpeg", DocumentIcon.IMAGE_ICON)]
        [InlineData("notes.text", DocumentIcon.TEXT_ICON)]
        [InlineData("letter.rtf", DocumentIcon.WORD_ICON)]
        [InlineData("sheet.xlsx", DocumentIcon.SPREADSHEET_ICON)]
        [InlineData("deck.ppt", DocumentIcon.PPT_ICON)]
        [InlineData("archive.zip", DocumentIcon.GENERIC_FILE_ICON)]
        [InlineData(null, DocumentIcon.GENERIC_FILE_ICON)]
        public void DocumentIconFollowsTheExtension(string name, string icon)
        {
            Assert.Equal(icon, DocumentIcon.GetForType(name));
        }

        [Fact]
        public void MessageUtilsReplacesEveryPlaceholder()
        {
            // Every occurrence of the placeholder is replaced, not just the first one. The
            // connector-name form supplies "$CONNECTOR_NAME$" as the placeholder itself, and a
            // string without the placeholder comes back unchanged.
            Assert.Equal("Sign in to Cloud X, then Cloud X syncs",
                MessageUtils.ParamStringFromLocalizedString("$CONNECTOR_NAME$", "Sign in to $CONNECTOR_NAME$, then $CONNECTOR_NAME$ syncs", "Cloud X"));
            Assert.Equal("Hi Bo", MessageUtils.ConnectorNameStringFromLocalizedString("Hi $CONNECTOR_NAME$", "Bo"));
            Assert.Equal("no placeholder", MessageUtils.ParamStringFromLocalizedString("$X$", "no placeholder", "Bo"));
        }

        [Fact]
        public async Task CallandFilterMapsErrorsButNotCancellation()
        {
            Func<Exception, Exception> mapper = ex => new InvalidOperationException("mapped", ex);
            // The thrown exception is passed to the mapper, and the mapper's result is what the
            // caller sees, with the original exception kept as its inner exception.
            var mapped = await Assert.ThrowsAsync<InvalidOperationException>(() => CallandFilter.InvokeAsync(() => throw new FormatException(), mapper));
            Assert.IsType<FormatException>(mapped.InnerException);

            // Cancellation skips the mapper, so the caller still sees OperationCanceledException.
            await Assert.ThrowsAsync<OperationCanceledException>(() => CallandFilter.InvokeAsync<int>(() => throw new OperationCanceledException(), mapper));
            // A mapper that returns null keeps the original error.
            await Assert.ThrowsAsync<FormatException>(() => CallandFilter.InvokeAsync(() => throw new FormatException(), ex => null));
            // When the call succeeds, its value comes straight back and the mapper is not used.
            Assert.Equal(5, await CallandFilter.InvokeAsync(() => Task.FromResult(5), mapper));
        }

        [Fact]
        public async Task SafeCallHandsErrorsToTheHandlerAndDropsCancellation()
        {
            Exception seen = null;
            Func<Exception, Task> handler = ex => { seen = ex; return Task.CompletedTask; };

            // Cancellation is swallowed without calling the handler, so seen stays null.
            await SafeCall.Invoke(() => throw new OperationCanceledException(), handler);
            Assert.Null(seen);

            // The exception is thrown after a yield, so it faults the returned task instead of
            // being thrown during the call. It still reaches the handler.
            await SafeCall.Invoke(async () => { await Task.Yield(); throw new FormatException(); }, handler);
            Assert.IsType<FormatException>(seen);
        }
    }
}
