/*
 * Checks three pieces of app state through their public members. The first is a one-slot hand-over
 * of a file, keyed by a token. The second is a count of open non-dismissable dialogs that every
 * dialog shares. The third is a gesture ID that puts a kind in its top byte above a 24-bit
 * sequence, which all kinds share.
 */
using System;
using System.Reflection;
using Files;
using JalvoZa;
using Xunit;

namespace JalvoZa.Tests.App
{
    public class PendingDocumentsTests
    {
        /// <summary>A file to hand over; no member of it is used.</summary>
        public class AnyFile : DispatchProxy
        {
            /// <summary>
            /// Any call on the proxy throws, so these tests also show that PendingDocuments stores
            /// and returns the file without touching any of its members.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                throw new NotSupportedException();
            }
        }

        [Fact]
        public void TokenHandsTheFileOverOnce()
        {
            var pending = new PendingDocuments();
            IFile file = DispatchProxy.Create<IFile, AnyFile>();

            string token = pending.Add(file);

            Assert.Equal(32, token.Length);
            Assert.Same(file, pending.Remove(token));
            // A second Remove with the same token yields null, so a token hands its file over only
            // once.
            Assert.Null(pending.Remove(token));
        }

        [Fact]
        public void NewFileReplacesTheOneNotYetTaken()
        {
            var pending = new PendingDocuments();
            string first = pending.Add(DispatchProxy.Create<IFile, AnyFile>());
            IFile second = DispatchProxy.Create<IFile, AnyFile>();
            string secondToken = pending.Add(second);

            // Only one file is held: adding the second drops the first, so the first token no
            // longer finds anything.
            Assert.Null(pending.Remove(first));
            Assert.Same(second, pending.Remove(secondToken));
        }
    }

    public class ModalDialogCountTests
    {
        private sealed class Dialog : ModalDialog
        {
            public void Open() { IncrementNonDismissableCount(); }
            public void Close() { DecrementNonDismissableCount(); }
        }

        [Fact]
        public void FileActivationWaitsUntilEveryNonDismissableDialogIsClosed()
        {
            var first = new Dialog();
            var second = new Dialog();
            Assert.False(ModalDialog.IsNonDismissableDialogShowing);

            first.Open();
            second.Open();
            first.Close();
            // The count is static and shared by both dialogs. After two opens and one close it is
            // still 1, so the flag stays true until the last close.
            Assert.True(ModalDialog.IsNonDismissableDialogShowing);

            second.Close();
            Assert.False(ModalDialog.IsNonDismissableDialogShowing);
        }
    }

    public class UniqueGestureIDTests
    {
        [Fact]
        public void KindInTheHighByteAndSequenceBelowIt()
        {
            uint first = UniqueGestureID.Get();
            uint right = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kRightClick);

            Assert.Equal(0u, first >> 24);
            Assert.Equal(2u, right >> 24);
            // The sequence is shared across kinds, so the right-click ID is one past the plain
            // one. The plain call puts 0 in the top byte and right-click puts 2.
            Assert.Equal((first & 0xFFFFFF) + 1, right & 0xFFFFFF);
        }

        [Fact]
        public void SequenceWrapsAfter24Bits()
        {
            uint id;
            do
            {
                id = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kLeftClick);
            }
            while ((id & 0xFFFFFF) != 0xFFFFFF);

            // With kLeftClick (3 in the top byte), the last value before wrapping is 0x03FFFFFF.
            // The next call, a double-click (1), restarts the sequence at 0, which gives
            // 0x01000000.
            Assert.Equal(0x03FFFFFFu, id);
            Assert.Equal(0x01000000u, UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kDoubleClick));
        }
    }
}
