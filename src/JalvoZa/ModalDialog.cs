/*
 * Shows a caller-supplied element as a modal popup over a dimmed full-window background and lets
 * the caller await a typed result. ShowAsync opens the Popup, creates a fresh cancellation source
 * and task adapter, starts each behavior, sizes the layout, and awaits until Done supplies a
 * result or a light dismiss cancels the token. The behaviors are pluggable objects that hook
 * events while the dialog is open: one saves and hides the status bar and bottom app bar, one
 * handles background gestures, back button and edge gesture, and one keeps the content sized and
 * positioned as the window or keyboard changes. Configuration setters throw while the popup is
 * open, because behaviors read the settings when they start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.Phone.UI.Input;
using Windows.UI;
using Windows.Foundation;
using Windows.UI.Xaml.Input;
using System.Runtime.CompilerServices;
using Adobe.Utils.Async;
using JalvoZa.Util;

namespace JalvoZa
{
    public partial class ModalDialog<TResult> : ModalDialog
    {
        private Popup mPopup;
        private Canvas mFullScreen;
        private Canvas mDimmedBackground;
        /// <summary>
        /// Non-null only between ShowAsync and completion; together with mTokenSource it marks a
        /// show in progress and is cleared by Complete.
        /// </summary>
        private TaskAdapter<TResult> mTaskAdapter;
        private CancellationTokenSource mTokenSource;
        /// <summary>
        /// Set once in the constructor and always first in the Behaviors array, so the status bar
        /// and app bar are saved before the other behaviors start.
        /// </summary>
        private Behavior mState;
        /// <summary>
        /// Replaced by the LightDismiss setter, choosing LightDismissOn for a non-null action and
        /// LightDismissOff for null; the constructor sets it, so it is never null when behaviors
        /// run.
        /// </summary>
        private Behavior mLightDismissHandler;
        private ResizeHandler mResizeHandler;
        private FrameworkElement mPopupContent;
        /// <summary>
        /// Besides choosing the behavior, this action is run by LightDismissOn when the popup
        /// closes, before the pending show is cancelled.
        /// </summary>
        private Action mLightDismiss = null;
        private const double kDefaultBackgroundBrightness = 0.5;
        private bool mPointerEventsPassthrough = false;
        /// <summary>
        /// The defaults are empty but non-null, so a dialog without light dismiss disables the page
        /// back button and hooks the back press and edge gesture to a handler that does nothing,
        /// unless these properties are set to null.
        /// </summary>
        private Action mBackButtonBehavior = DefaultBackButtonHandler;
        private Action mEdgeGestureBehavior = DefaultEdgeGestureHandler;
        private bool mHideStatusBar = true;
        private bool mHideBottomAppBar = true;
        /// <summary>
        /// Called by ResizeHandler.SetSize before positioning; the default gives the content the
        /// window width and leaves its height alone.
        /// </summary>
        private SetContentSizeDelegate mSetContentSize = FullScreenWidth;
        /// <summary>
        /// Starts as NaN so the constructor's first assignment never equals it and always applies
        /// the opacity and inserts the dimmer.
        /// </summary>
        private double mBackgroundBrightness = Double.NaN;
        /// <summary>
        /// Holds the page's back-button state from before RegisterBackButtonHandler disabled it, so
        /// that UnregisterBackButtonHandler can put it back.
        /// </summary>
        private bool mIsBackButtonEnabled;

        /// <summary>
        /// Returns the content's top-left in the full-window canvas; it must not change the content
        /// size, because it runs after sizing in SetSize.
        /// </summary>
        public delegate Point GetContentPositionDelegate(FrameworkElement content);

        /// <summary>
        /// Writes Width and/or Height onto the content; a null delegate leaves the content size
        /// untouched.
        /// </summary>
        public delegate void SetContentSizeDelegate(FrameworkElement content);

        /*
         * Construction and destruction.
         */
        public ModalDialog()
        {
            mPopup = new Popup();
            mPopup.HorizontalAlignment = HorizontalAlignment.Left;
            mPopup.VerticalAlignment = VerticalAlignment.Top;

            // The full-window canvas is the popup's only child; the dimmer sits at index 0 and the
            // content is added after it, so the content draws above the dimmer.
            mFullScreen = new Canvas();
            mPopup.Child = mFullScreen;

            mDimmedBackground = new Canvas();
            mDimmedBackground.Background = new Windows.UI.Xaml.Media.SolidColorBrush(Colors.Black);

            // Assigning through the property, not the field, applies the opacity and puts the
            // dimmer into the canvas.
            BackgroundBrightness = kDefaultBackgroundBrightness;
            // The field is already false, so this returns early and only states the default.
            PointerEventsPassthrough = false;
            // Assigning null through the setter creates the LightDismissOff behavior, so
            // mLightDismissHandler is never null when behaviors start.
            LightDismiss = null;

            // Created before any GetContentPosition access, since that property reads and writes
            // the resize handler's delegate.
            mResizeHandler = new ResizeHandler(this);
            mState = new State(this);
            PlatformInit();
        }

        ~ModalDialog()
        {
        }

        private void PlatformInit()
        {
        }

        public bool IsOpen
        {
            get { return mPopup.IsOpen; }
        }

        /*
         * Show the Modal Dialog and return a Task to await its Result.
         */
        public async Task<TResult> ShowAsync()
        {
            // Rejects a second call while a show is still pending, and a call with no Child,
            // because SetSize and the behaviors use the content.
            if ((mTaskAdapter != null) || (mTokenSource != null) || (mPopupContent == null))
            {
                throw new InvalidOperationException();
            }

            // Start the dialog.
            mPopup.IsOpen = true;

            // Let the behaviors configure themselves.
            mTokenSource = new CancellationTokenSource();
            // The source and adapter are created before StartBehaviors so that a behavior that
            // completes the dialog early finds them in place.
            mTaskAdapter = new TaskAdapter<TResult>();
            StartBehaviors();

            // Make sure the dialog is sized correctly for its context.
            mResizeHandler.SetSize();

            // The finally part runs whether the await gives a result or ends because the token was
            // cancelled, so behaviors are always stopped and the popup closed.
            try
            {
                // Await the Task.
                return await mTaskAdapter.Start(mTokenSource.Token);
            }
            finally
            {
                // Any exception thrown by a behavior's Stop is discarded, so that the popup is
                // still closed and the original result or exception reaches the caller.
                try
                {
                    this.StopBehaviors();
                }
                catch (Exception)
                {
                }
                mPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Completes a pending ShowAsync with the given result; calling it when no show is pending,
        /// or a second time, does nothing because Complete finds the fields cleared.
        /// </summary>
        public void Done(TResult result)
        {
            Complete((taskAdapter, tokenSource) => {

                taskAdapter.SetResult(result);
                tokenSource.Dispose();
            });
        }

        /// <summary>
        /// Reached from LightDismissOn when the popup closes; it cancels the token handed to the
        /// adapter and then disposes the source.
        /// </summary>
        private void Cancel()
        {
            Complete((taskAdapter, tokenSource) =>
            {
                tokenSource.Cancel();
                tokenSource.Dispose();
            });
        }

        /// <summary>
        /// Takes the adapter and source, clears both fields, and only then runs the handler, so a
        /// completion triggered again from inside the handler returns at the null check.
        /// </summary>
        private void Complete(Action<TaskAdapter<TResult>, CancellationTokenSource> handler)
        {
            if ((mTaskAdapter == null) || (mTokenSource == null))
            {
                return;
            }
            TaskAdapter<TResult> taskAdapter = mTaskAdapter;
            CancellationTokenSource tokenSource = mTokenSource;
            mTaskAdapter = null;
            mTokenSource = null;

            handler(taskAdapter, tokenSource);
        }

        /*
         * A dialog can be attached to a number of simple behaviors.
         * When ShowAsync() is called, the Popup is opened and each behavior has
         * its Start() method called.  When the dialog completes, each behavior has
         * its Stop() method called before the Popup is closed.
         */
        private interface Behavior
        {
            void Start();
            void Stop();
        }

        /// <summary>
        /// Starts behaviors in array order: saved state first, then the light-dismiss behavior,
        /// then resizing.
        /// </summary>
        private void StartBehaviors()
        {
            foreach (Behavior behavior in Behaviors)
            {
                behavior.Start();
            }
        }

        private void StopBehaviors()
        {
            foreach (Behavior behavior in Behaviors)
            {
                behavior.Stop();
            }
        }

        /// <summary>
        /// Builds a new array on each read, so a handler replaced by the LightDismiss setter is
        /// picked up at the next show.
        /// </summary>
        private Behavior[] Behaviors
        {
            get
            {
                return new Behavior[]
                {
                    mState, 
                    mLightDismissHandler, 
                    mResizeHandler
                };
            }
        }
        
        /*
         * Dialog properties.
         */
        public FrameworkElement Child
        {
            get
            {
                return mPopupContent;
            }
            // Removes the previous content from the canvas before adding the new one, so only one
            // content element is ever present beside the dimmer; null leaves just the dimmer.
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }

                if (mPopupContent != null)
                {
                    mFullScreen.Children.Remove(mPopupContent);
                }
                mPopupContent = value;
                if (mPopupContent != null)
                {
                    mFullScreen.Children.Add(mPopupContent);
                }
            }
        }

        /*
         * Set a delegate that handles the hardware back button while the popup is shown.
         */
        public Action BackButtonHandler
        {
            get
            {
                return mBackButtonBehavior;
            }
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }
                mBackButtonBehavior = value;
            }
        }

        private static void DefaultBackButtonHandler()
        {
        }

        /*
         * Set a delegate that will handle edge gestures when light dismiss is off.
         */
        public Action EdgeGestureHandler
        {
            get
            {
                return mEdgeGestureBehavior;
            }
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }
                mEdgeGestureBehavior = value;
            }
        }
       
        private static void DefaultEdgeGestureHandler()
        {
        }

        /*
         * Status bar configuration.
         */
        public bool HideStatusBar
        {
            get
            {
                return mHideStatusBar;
            }
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }
                mHideStatusBar = value;
            }
        }

        /*
         * Bottom AppBar configuration.
         */
        public bool HideBottomAppBar
        {
            get
            {
                return mHideBottomAppBar;
            }
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }
                mHideBottomAppBar = value;
            }
        }

        /*
         * Light Dismiss configuration.
         */
        public Action LightDismiss
        {
            get
            {
                return mLightDismiss;
            }
            // A non-null action turns on the Popup's own light dismiss and uses LightDismissOn;
            // null turns it off and uses LightDismissOff, which swallows background taps.
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }
                if (value != null)
                {
                    mLightDismissHandler = new LightDismissOn(this);
                    mPopup.IsLightDismissEnabled = true;
                }
                else
                {
                    mLightDismissHandler = new LightDismissOff(this);
                    mPopup.IsLightDismissEnabled = false;
                }
                mLightDismiss = value;
            }
        }

        /*
         * The method used to size the content Child.
         * The handler can set the content Width and/or Height.
         */
        public SetContentSizeDelegate SetContentSize
        {
            get
            {
                return mSetContentSize;
            }
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }
                mSetContentSize = value;
            }
        }

        /// <summary>
        /// Width only, so content with an unset Height keeps the height it lays out to.
        /// </summary>
        public static void FullScreenWidth(FrameworkElement content)
        {
            var windowBounds = Window.Current.Bounds;
            content.Width = windowBounds.Width;
        }

        public static void FullScreen(FrameworkElement content)
        {
            var windowBounds = Window.Current.Bounds;
            content.Width = windowBounds.Width;
            content.Height = windowBounds.Height;
        }

        /// <summary>
        /// The keyboard's occluded height is subtracted; with a window 800 high and a keyboard 300
        /// high, the content height becomes 500, and with no keyboard the full 800 is used.
        /// </summary>
        public static void FullScreenMinusKeyboard(FrameworkElement content)
        {
            var windowBounds = Window.Current.Bounds;
            var occludedRect = Windows.UI.ViewManagement.InputPane.GetForCurrentView().OccludedRect;
            content.Width = windowBounds.Width;
            content.Height = windowBounds.Height - occludedRect.Height;
        }

        /*
         * The method used to position the content Child.
         * The handler returns the content position, and must not modify the content size.
         */
        public static GetContentPositionDelegate Top
        {
            get
            {
                return DefaultContentPositioner.Top;
            }
        }

        public static GetContentPositionDelegate Center
        {
            get
            {
                return DefaultContentPositioner.Center;
            }
        }

        public static GetContentPositionDelegate CenterAboveKeyboard
        {
            get
            {
                return DefaultContentPositioner.CenterAboveKeyboard;
            }
        }

        /// <summary>
        /// Stored on the resize handler, which defaults it to Center; a null value would make
        /// SetSize fail when it calls the delegate.
        /// </summary>
        public GetContentPositionDelegate GetContentPosition
        {
            get
            {
                return mResizeHandler.GetContentPosition;
            }
            set
            {
                if (mPopup.IsOpen)
                {
                    throw new InvalidOperationException();
                }
                mResizeHandler.GetContentPosition = value;
            }
        }

        /*
         * The background dimmer.
         *
         * Brightness ranges from 0.0 to 1.0
         */
        public double BackgroundBrightness
        {
            get
            {
                return mBackgroundBrightness;
            }
            set
            {
                // Rejects NaN and anything outside 0.0 to 1.0 before touching the dimmer.
                if (Double.IsNaN(value) || (value < 0.0) || (value > 1.0))
                {
                    throw new ArgumentException("BackgroundBrightness");
                }
                if (value == mBackgroundBrightness)
                {
                    return;
                }
                mBackgroundBrightness = value;
                // The dimmer is solid black, so its opacity is the inverse of brightness: 0.5
                // gives opacity 0.5, 0.2 gives 0.8 (darker), and 1.0 gives 0, fully clear.
                mDimmedBackground.Opacity = 1.0 - value;
                this.updateBackground();
            }
        }

        /// <summary>
        /// Keeps the rule that the dimmer is at index 0 of the canvas except when pointer
        /// passthrough is on and brightness is 1.0; in that case the dimmer is taken out, so no
        /// background element is left to receive the events.
        /// </summary>
        private void updateBackground()
        {
            if ((mPointerEventsPassthrough) && (mBackgroundBrightness == 1.0))
            {
                if ((mFullScreen.Children.Count > 0) && (mFullScreen.Children[0] == mDimmedBackground))
                {
                    mFullScreen.Children.RemoveAt(0);
                }
            }
            else if ((mFullScreen.Children.Count == 0) || (mFullScreen.Children[0] != mDimmedBackground))
            {
                // Index 0 keeps the dimmer under the content regardless of when the content was
                // added.
                mFullScreen.Children.Insert(0, mDimmedBackground);
            }
        }

        /*
         * Background pointer events passthrough.
         */
        public bool PointerEventsPassthrough
        {
            get
            {
                return mPointerEventsPassthrough;
            }
            set
            {
                // Returning early on an unchanged value skips the background update; this setter,
                // unlike most, does not check whether the popup is open.
                if (value == mPointerEventsPassthrough)
                {
                    return;
                }
                mPointerEventsPassthrough = value;
                this.updateBackground();
            }
        }

        /*
         * Handler for the popup light-dismiss behavior.
         *
         * Attaching this behavior means that the dialog will be closed when certain gestures happen in the background.
         * Right-click, hold, tap and the edge gesture all close it.
         */
        private partial class LightDismissOn : Behavior
        {
            private ModalDialog<TResult> mParent;

            public LightDismissOn(ModalDialog<TResult> parent)
            {
                mParent = parent;
            }

            /// <summary>
            /// Hooks dimmer taps, right taps and holds, plus the edge gesture, so that each one
            /// closes the popup, and hooks Closed to turn that close into a cancelled result.
            /// </summary>
            void Behavior.Start()
            {
                mParent.mDimmedBackground.RightTapped += HandleRightTapped;
                mParent.mDimmedBackground.Holding += HandleHolding;
                mParent.mDimmedBackground.Tapped += HandleTapped;

                var gesture = Windows.UI.Input.EdgeGesture.GetForCurrentView();
                gesture.Completed += HandleEdgeGesture;
                mParent.mPopup.Closed += HandleClosed;
            }

            private void HandleRightTapped(Object sender, RightTappedRoutedEventArgs e)
            {
                mParent.mPopup.IsOpen = false;
            }

            private void HandleHolding(Object sender, HoldingRoutedEventArgs e)
            {
                mParent.mPopup.IsOpen = false;
            }

            private void HandleTapped(Object sender, TappedRoutedEventArgs e)
            {
                mParent.mPopup.IsOpen = false;
            }

            private void HandleEdgeGesture(Windows.UI.Input.EdgeGesture sender, Windows.UI.Input.EdgeGestureEventArgs e)
            {
                mParent.mPopup.IsOpen = false;
            }

            /// <summary>
            /// Unsubscribes itself first so a later close does not run it again, then runs the
            /// caller's LightDismiss action and cancels the pending show; if Done already completed
            /// it, the cancel does nothing.
            /// </summary>
            private void HandleClosed(object sender, Object e)
            {
                mParent.mPopup.Closed -= HandleClosed;
                mParent.LightDismiss();
                mParent.Cancel();
            }
        }

        /*
         * Handler for when there is no LightDismiss behavior.
         *
         * Pointer events on the background are swallowed.
         */
        private partial class LightDismissOff : Behavior
        {
            private ModalDialog<TResult> mParent;

            public LightDismissOff(ModalDialog<TResult> parent)
            {
                mParent = parent;
            }

            /// <summary>
            /// Marks background gestures on the dimmer as handled, and hooks the back button and,
            /// when a handler is set, the edge gesture, so only the dialog reacts to them.
            /// </summary>
            public void Start()
            {
                mParent.mDimmedBackground.RightTapped += HandleRightTapped;
                mParent.mDimmedBackground.Holding += HandleHolding;
                mParent.mDimmedBackground.Tapped += HandleTapped;
                mParent.RegisterBackButtonHandler();
                // The edge gesture is hooked only if a handler is set at start; setting the
                // property to null leaves gestures unhooked.
                if (mParent.EdgeGestureHandler != null)
                {
                    var gesture = Windows.UI.Input.EdgeGesture.GetForCurrentView();
                    gesture.Completed += HandleEdgeGesture;
                }
                mParent.IncrementNonDismissableCount();
            }

            /// <summary>
            /// Marking the event handled stops it from reaching elements behind the dialog.
            /// </summary>
            private void HandleRightTapped(Object sender, RightTappedRoutedEventArgs e)
            {
                e.Handled = true;
            }

            private void HandleHolding(Object sender, HoldingRoutedEventArgs e)
            {
                e.Handled = true;
            }

            private void HandleTapped(Object sender, TappedRoutedEventArgs e)
            {
                e.Handled = true;
            }

            /// <summary>
            /// Checks the handler again, as it was only checked when the behavior started.
            /// </summary>
            private void HandleEdgeGesture(Windows.UI.Input.EdgeGesture sender, Windows.UI.Input.EdgeGestureEventArgs e)
            {
                if (mParent.EdgeGestureHandler != null)
                {
                    mParent.EdgeGestureHandler();
                }
            }
        }

        /*
         * Make the dialog the right size for the current screen size and input pane status.
         */
        private partial class ResizeHandler : Behavior
        {
            private ModalDialog<TResult> mParent;
            /// <summary>
            /// Public so the dialog's GetContentPosition property can read and replace it; SetSize
            /// calls it after the content has been sized.
            /// </summary>
            public GetContentPositionDelegate GetContentPosition;

            public ResizeHandler(ModalDialog<TResult> parent)
            {
                mParent = parent;
                GetContentPosition = Center;
            }

            /// <summary>
            /// Each hooked event (content size, window size, keyboard showing or hiding) re-runs
            /// SetSize so the layout follows the current window and keyboard.
            /// </summary>
            void Behavior.Start()
            {
                mParent.Child.SizeChanged += HandleChildSizeChanged;
                Window.Current.SizeChanged += HandleWindowSizeChanged;
                var inputPane = Windows.UI.ViewManagement.InputPane.GetForCurrentView();
                inputPane.Showing += HandleShowKeyboard;
                inputPane.Hiding += HandleHideKeyboard;
            }

            private void HandleChildSizeChanged(Object sender, SizeChangedEventArgs e)
            {
                this.SetSize();
            }

            private void HandleWindowSizeChanged(Object sender, Windows.UI.Core.WindowSizeChangedEventArgs e)
            {
                this.SetSize();
            }


            private void HandleShowKeyboard(Windows.UI.ViewManagement.InputPane p, Windows.UI.ViewManagement.InputPaneVisibilityEventArgs args)
            {
                this.SetSize();
            }

            private void HandleHideKeyboard(Windows.UI.ViewManagement.InputPane p, Windows.UI.ViewManagement.InputPaneVisibilityEventArgs args)
            {
                this.SetSize();
            }

            /// <summary>
            /// Sizes the content first so the positioner sees the new size, stretches the canvas
            /// and dimmer over the window at its origin, then places the content where the
            /// positioner says.
            /// </summary>
            public void SetSize()
            {
                if (mParent.mSetContentSize != null)
                {
                    mParent.mSetContentSize(mParent.Child);
                }
                var windowBounds = Window.Current.Bounds;
                mParent.mFullScreen.Width = windowBounds.Width;
                mParent.mFullScreen.Height = windowBounds.Height;
                mParent.mDimmedBackground.Width = windowBounds.Width;
                mParent.mDimmedBackground.Height = windowBounds.Height;
                Canvas.SetLeft(mParent.mDimmedBackground, 0.0);
                Canvas.SetTop(mParent.mDimmedBackground, 0.0);
                // Uses mPopupContent, which ShowAsync has already checked is non-null before this
                // first runs.
                var position = GetContentPosition(mParent.mPopupContent);
                Canvas.SetLeft(mParent.mPopupContent, position.X);
                Canvas.SetTop(mParent.mPopupContent, position.Y);
            }
        }

        /*
         * The default positioners.
         */
        private static class DefaultContentPositioner
        {
            public static Point Top(FrameworkElement content)
            {
                return new Point(0, 0);
            }


            public static Point Center(FrameworkElement content)
            {
                return DoCenter(content, false);
            }

            public static Point CenterAboveKeyboard(FrameworkElement content)
            {
                return DoCenter(content, true);
            }

            /// <summary>
            /// Centers horizontally in the window and vertically in the window or the space above
            /// the keyboard. Example for a 480×800 window and 400×300 content without a keyboard:
            /// left = 40, top = 250. Sizes fall back to Width and Height when the actual size reads
            /// as NaN.
            /// </summary>
            private static Point DoCenter(FrameworkElement content, bool isCenteredAboveKeyboard)
            {
                Windows.Foundation.Rect windowBounds = Window.Current.Bounds;
                double contentWidth = content.ActualWidth;
                if (Double.IsNaN(contentWidth))
                {
                    contentWidth = content.Width;
                }
                double left = (windowBounds.Width - contentWidth) / 2.0;

                double contentHeight = content.ActualHeight;
                if (Double.IsNaN(contentHeight))
                {
                    contentHeight = content.Height;
                }
                var occludedRect = Windows.UI.ViewManagement.InputPane.GetForCurrentView().OccludedRect;
                // The keyboard counts as present only when its occluded rectangle has both a
                // positive width and a positive height.
                bool isOccluded = ((occludedRect.Width > 0) && (occludedRect.Height > 0));
                double top;
                if (isCenteredAboveKeyboard)
                {
                    // Centers in the area above the keyboard top; with a keyboard top at Y = 500
                    // and 300 high content, top = 100, and without a keyboard, top = (800 - 300) /
                    // 2 = 250.
                    top = ((isOccluded ? occludedRect.Y : windowBounds.Height) - contentHeight) / 2.0;
                }
                else
                {
                    top = (windowBounds.Height - contentHeight) / 2.0;
                    double contentBottom = top + contentHeight;
                    // Plain Center moves up only when the keyboard would cover the content bottom;
                    // for top 250 and bottom 550 with keyboard top 500, the content is re-centered
                    // above the keyboard at top 100.
                    if ((isOccluded) && (occludedRect.Y < contentBottom))
                    {
                        // Content taller than the space gives a negative result here, for example
                        // (500 - 600) / 2 = -50, which the clamp below raises to 0.
                        top = (occludedRect.Y - contentHeight) / 2.0;
                    }
                }
                // Make sure the top of the box remains visible if it's bigger than the space available.
                top = Math.Max(top, 0.0);
                return new Point(left, top);
            }
        }

        /*
         * The behavior for HideStatusBar and HideBottomAppBar.
         */
        private class State : Behavior
        {
            private readonly ModalDialog<TResult> mParent;
            /// <summary>
            /// Set only when HideStatusBar was true at start; Restore is called whenever it is
            /// non-null.
            /// </summary>
            private JalvoZa.Util.StatusBarState mStatusBarState;
            /// <summary>
            /// Holds the value returned when the app bar was collapsed at start, and is passed back
            /// on stop; it stays null when HideBottomAppBar is false.
            /// </summary>
            private Visibility? mBottomBarVisibility;

            public State(ModalDialog<TResult> parent)
            {
                mParent = parent;
            }

            /// <summary>
            /// Runs first among the behaviors, so the bars are saved and hidden before the other
            /// behaviors hook their events.
            /// </summary>
            void Behavior.Start()
            {
                SaveStatusBar();
                SaveBottomAppBar();
            }

            void Behavior.Stop()
            {
                RestoreStatusBar();
                RestoreBottomAppBar();
            }

            /// <summary>
            /// Records the current status bar state before hiding it, so that RestoreStatusBar can
            /// bring back what was shown.
            /// </summary>
            private void SaveStatusBar()
            {
                if (mParent.HideStatusBar)
                {
                    mStatusBarState = new Util.StatusBarState();
                    mStatusBarState.Save();
                    Windows.UI.ViewManagement.StatusBar.GetForCurrentView().ShowHide(false);
                }
            }

            private void RestoreStatusBar()
            {
                if (mStatusBarState != null)
                {
                    mStatusBarState.Restore();
                }
            }

            /// <summary>
            /// Collapses the bottom app bar and keeps the returned visibility for
            /// RestoreBottomAppBar.
            /// </summary>
            private void SaveBottomAppBar()
            {
                if (mParent.HideBottomAppBar)
                {
                    mBottomBarVisibility = Utils.ChangeAppBarVisibility(Visibility.Collapsed);
                }
            }

            private void RestoreBottomAppBar()
            {
                if (mBottomBarVisibility != null)
                {
                    Utils.ChangeAppBarVisibility(mBottomBarVisibility);
                }
            }
        }

        /*
         * Control for the hardware back button.
         */
        private static bool IsBackButtonEnabled
        {
            // Reads and writes the flag on the page in the window's current Frame; with no such
            // page, reading gives false and writing does nothing.
            get
            {
                if (PlatformPage == null)
                {
                    return false;
                }
                return PlatformPage.IsBackButtonEnabled;
            }
            set
            {
                if (PlatformPage != null)
                {
                    PlatformPage.IsBackButtonEnabled = value;
                }
            }
        }

        /// <summary>
        /// Resolves the page only when the window content is a Frame holding a PlatformPage, and
        /// otherwise returns null.
        /// </summary>
        private static JalvoZa.Controls.PlatformPage PlatformPage
        {
            get
            {
                var frame = Window.Current.Content as Frame;
                if (frame == null)
                {
                    return null;
                }
                return frame.Content as JalvoZa.Controls.PlatformPage;
            }
        }

        /// <summary>
        /// Called from LightDismissOff.Start; it records the page's back-button state, disables it,
        /// and routes the hardware back press to the dialog.
        /// </summary>
        private void RegisterBackButtonHandler()
        {
            if (BackButtonHandler != null)
            {
                // Saved per dialog instance so that UnregisterBackButtonHandler can restore the
                // exact prior value.
                mIsBackButtonEnabled = IsBackButtonEnabled;
                IsBackButtonEnabled = false;
                HardwareButtons.BackPressed += InternalBackButtonHandler;
            }
        }

        /// <summary>
        /// Tests BackButtonHandler the same way registration does; because the setter throws while
        /// open, the handler cannot change between registering and unregistering.
        /// </summary>
        private void UnregisterBackButtonHandler()
        {
            if (BackButtonHandler != null)
            {
                IsBackButtonEnabled = mIsBackButtonEnabled;
                HardwareButtons.BackPressed -= InternalBackButtonHandler;
            }
        }

        /// <summary>
        /// Reads the property at press time and runs the handler when it is non-null.
        /// </summary>
        private void InternalBackButtonHandler(Object sender, BackPressedEventArgs e)
        {
            if (BackButtonHandler != null)
            {
                BackButtonHandler();
            }
        }
    }
}
