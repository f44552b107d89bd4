/*
 * Shows an annotation note in a modal dialog and reports what the user chose. Display builds the
 * popup, wires its four buttons and the back button to end the dialog, awaits the result and turns
 * it into a PopupResponse. The constructor fills either the plain content box or the box shown
 * with a reply list, and records which one through mHasReplies. After that, AnnotationTextBox and
 * AnnotationContent read from that box. Focusing the box switches the buttons to edit mode, and
 * Cancel either ends the dialog or restores the saved text and returns to view mode.
 */
using ARComponentDll;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace JalvoZa.Comments {
    public sealed partial class AnnotationPopup : UserControl {
        /// <summary>
        /// True when the popup is for a new note. This changes what Cancel and HasEdits do, and
        /// which buttons the popup starts with.
        /// </summary>
        private bool mCreatingAnnot;
        /// <summary>
        /// Set once in the constructor from the reply count. It selects whether content or
        /// contentNoReplies holds the note text.
        /// </summary>
        private bool mHasReplies;
        /// <summary>
        /// Note text as it was after setup. Cancel restores it, and HasEdits compares against it
        /// for an existing note.
        /// </summary>
        private String mOriginalContent;
        /// <summary>
        /// Cache for the EdgeInset resource, filled on the first read.
        /// </summary>
        private double? mEdgeInset;

        #region Class constructor
        /// <summary>
        /// The dialog ends only through dialog.Done, so the awaited choice is always one of the
        /// Choice values that the handlers below pass.
        /// </summary>
        public static async Task<PopupResponse> Display(String author, DateTimeOffset? date, String content, Color innerColor, Color outerColor, IList<AnnotReply> replies,
            bool allowEditing, bool allowDelete, bool allowCopy, bool creatingAnnot) {
            var annotationPopup = new AnnotationPopup(author, date, content, innerColor, outerColor, replies, allowEditing, allowDelete,
                allowCopy, creatingAnnot);
            var dialog = new ModalDialog<Choice> {
                Child = annotationPopup,
                SetContentSize = (dialogContent) => annotationPopup.resize(),
                HideStatusBar = true,
                HideBottomAppBar = true
            };
            // With unsaved edits, back moves focus into the text box instead of closing. The
            // GotFocus handler then shows Save and Cancel, so the user can decide what to do with
            // the edits.
            dialog.BackButtonHandler = () => {
                if (annotationPopup.HasEdits) {
                    annotationPopup.AnnotationTextBox.Focus(FocusState.Programmatic);
                } else {
                    dialog.Done(Choice.CANCEL);
                }
            };
            annotationPopup.mSave.Click += (sender, e) => dialog.Done(Choice.SAVE);
            // Cancel ends the dialog only while creating a note. For an existing note it reverts
            // the text and keeps the dialog open.
            annotationPopup.mCancel.Click += (sender, e) => annotationPopup.ResetAnnotationPupup(dialog);
            annotationPopup.mDelete.Click += (sender, e) => dialog.Done(Choice.DELETE);
            annotationPopup.mClose.Click += (sender, e) => dialog.Done(Choice.CLOSE);
            var choice = await dialog.ShowAsync();
            return annotationPopup.CreateResponse(choice);
        }

        /// <summary>
        /// Reverting the text raises TextChanged, which sets Save's enabled state again.
        /// ShowViewMode then hides Save and Cancel.
        /// </summary>
        private void ResetAnnotationPupup(ModalDialog<Choice> dialog) {
            if (mCreatingAnnot) {
                // cancel is equal to close when creating comment
                dialog.Done(Choice.CANCEL);
                return;
            }
            AnnotationTextBox.Text = mOriginalContent;
            ShowViewMode();
        }

        private void ShowViewMode() {
            mDelete.Visibility = Visibility.Visible;
            mClose.Visibility = Visibility.Visible;
            mClose.Focus(FocusState.Programmatic);
            mSave.Visibility = Visibility.Collapsed;
            mCancel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Save is enabled only when the note is non-empty. After this, the TextChanged handlers
        /// keep that state current.
        /// </summary>
        private void ShowEditMode() {
            mSave.Visibility = Visibility.Visible;
            mCancel.Visibility = Visibility.Visible;
            mDelete.Visibility = Visibility.Collapsed;
            mClose.Visibility = Visibility.Collapsed;
            mSave.IsEnabled = AnnotationContent.Length > 0;
        }

        /// <summary>
        /// mHasReplies must be set before mOriginalContent is read and before GotFocus is hooked,
        /// because both go through AnnotationTextBox.
        /// </summary>
        private AnnotationPopup(String strAuthor, DateTimeOffset? dtDate, String strContent, Color innerColor, Color outerColor, IList<AnnotReply> listReplies,
            bool allowEditing, bool allowDelete, bool allowCopy, bool creatingAnnot) {
            this.InitializeComponent();
            if (!allowCopy) {
                DisableTextSelection(this.contentNoReplies);
                DisableTextSelection(this.content);
            }
            // If content field becomes empty, the save button should be disabled.
            HandleEmptyComment(this.contentNoReplies);
            HandleEmptyComment(this.content);
            this.mCreatingAnnot = creatingAnnot;
            // Setup author and date
            SetText(this.author, strAuthor);
            SetText(this.date, FormatAnnotDate(dtDate));
            outer.Background = new SolidColorBrush(outerColor);

            // A null reply list is treated as empty and shows the note without a reply section.
            var numReplies = listReplies == null ? 0 : listReplies.Count;
            if (numReplies == 0) {
                mHasReplies = false;
                InitializeContent(contentNoReplies, strContent, allowEditing, creatingAnnot);
            } else {
                mHasReplies = true;
                InitializeContent(content, strContent, allowEditing, creatingAnnot);
                contentWithReplies.Visibility = Visibility.Visible;
                contentNoReplies.Visibility = Visibility.Collapsed;
                String strReplies;

                if (numReplies == 1) {
                    strReplies = App.LocalizedResource.GetString("IDS_POPUP_NOTE_ONEREPLY_LABEL");
                } else {
                    // The localized format uses a printf-style %d. For example, "%d replies"
                    // becomes "{0} replies", which gives "3 replies". If String.Format throws, the
                    // converted format text is shown as it is.
                    String format = App.LocalizedResource.GetString("IDS_POPUP_NOTE_NUMREPLIES_LABEL");
                    try {
                        format = format.Replace("%d", "{0}");
                        strReplies = String.Format(format, numReplies);
                    } catch {
                        strReplies = format;
                    }
                }

                SetText(this.replies, strReplies);

                // Each reply gets its own new grid row, indexed 0, 1, 2 in list order.
                int count = 0;
                foreach (var reply in listReplies) {
                    var replyItem = new ReplyItem(reply.Author, FormatAnnotDate(reply.Date), reply.Content);
                    // Grid rows must be added to the grid object
                    // before they can be assigned a value.
                    var row = new RowDefinition();
                    this.replyItems.RowDefinitions.Add(row);
                    this.replyItems.Children.Add(replyItem);
                    Grid.SetRow(replyItem, count++);
                }
            }

            // Save initial value for annot content.
            mOriginalContent = AnnotationContent;

            // Determine which command buttons should be displayed.
            if (creatingAnnot) {
                // A new note starts with only Save and Cancel visible. An existing note starts
                // with only Delete and Close visible, and Delete is enabled only if deleting is
                // allowed.
                this.mDelete.Visibility = Visibility.Collapsed;
                this.mClose.Visibility = Visibility.Collapsed;
            } else {
                this.mSave.Visibility = Visibility.Collapsed;
                this.mCancel.Visibility = Visibility.Collapsed;
                this.mDelete.IsEnabled = allowDelete;
            }

            // Focusing the note's content box switches the buttons to Save and Cancel.
            AnnotationTextBox.GotFocus += (sender, e) => {
                // This also runs when the box gets focus on load while creating, so a new note
                // opens straight into edit mode.
                ShowEditMode();
            };
        }

        /// <summary>
        /// This handler is attached to both text boxes, but only the visible one is ever edited.
        /// </summary>
        private void HandleEmptyComment(TextBox textBox) {
            textBox.TextChanged += (s, e) => {
                mSave.IsEnabled = textBox.Text.Length > 0;
            };
        }
        #endregion

        ~AnnotationPopup() {
        }

        /// <summary>
        /// Determines whether the close button handler should complete the action
        /// without prompting the user (true) or proceed with the prompt (false).
        /// </summary>
        private bool HasEdits {
            // A new note counts as edited once it has any text. An existing note counts as edited
            // only if its text differs from mOriginalContent, so retyping the same text is not an
            // edit.
            get {
                var content = AnnotationContent;
                if (this.mCreatingAnnot) {
                    return content.Length > 0;
                } else {
                    return content != this.mOriginalContent;
                }
            }
        }

        /// <summary>
        /// Only SAVE carries the note text and the author shown. CANCEL and CLOSE both map to
        /// UserChoice.CLOSE.
        /// </summary>
        private PopupResponse CreateResponse(Choice button) {
            switch (button) {                
                case Choice.SAVE:
                    return new PopupResponse(UserChoice.ANNOTATION, this.AnnotationContent, this.author.Text);
                case Choice.DELETE:
                    return new PopupResponse(UserChoice.DELETE, "", "");
                case Choice.CANCEL:
                case Choice.CLOSE:
                    return new PopupResponse(UserChoice.CLOSE, "", "");
                default:
                    throw new InvalidOperationException();
            }
        }

        private TextBox AnnotationTextBox => this.mHasReplies ? this.content : this.contentNoReplies;

        private String AnnotationContent => this.mHasReplies ? this.content.Text : this.contentNoReplies.Text;

        private static int round(double value) {
            return (int)(value + 0.5);
        }
        /// <summary>
        /// An empty value hides the control, so a missing author or date takes up no space.
        /// </summary>
        private static void SetText(TextBox text, String value) {
            text.Text = value;
            text.Visibility = value.Length == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        private static void SetText(TextBlock text, String value) {
            text.Text = value;
            text.Visibility = value.Length == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <param name="text">Text control to be initialized.</param>
        /// <param name="strContent">Text content.</param>
        /// <param name="allowEditing">Whether to allow editing of the existing content.</param>
        private void InitializeContent(TextBox text, String strContent, bool allowEditing, bool setInitialFocus) {
            SetText(text, strContent);
            // An editable box is made visible again even when SetText hid it for empty content, so
            // a new empty note can be typed into.
            if (allowEditing) {
                text.IsReadOnly = false;
                text.Visibility = Visibility.Visible;
            } else {
                text.IsReadOnly = true;
            }

            // Focus waits until Loaded, after the box is in the visual tree.
            if (setInitialFocus) {
                text.Loaded += HandleContentFieldLoaded;
            }
        }

        /// <summary>
        /// A missing date gives an empty string, so SetText hides the date field.
        /// </summary>
        private static String FormatAnnotDate(DateTimeOffset? boxedDate) {
            if (!boxedDate.HasValue) {
                return "";
            }
            return Utils.FormatDate(boxedDate.Value);
        }

        /// <summary>
        /// Programmatic focus here raises GotFocus, which switches the popup to edit mode.
        /// </summary>
        private void HandleContentFieldLoaded(object sender, RoutedEventArgs e) {
            var textBox = sender as TextBox;
            if (textBox != null) {
                textBox.Focus(FocusState.Programmatic);
            }
        }

        /// <summary>
        /// Every selection change is collapsed back to length zero, so text can be read but not
        /// selected for copying.
        /// </summary>
        private static void DisableTextSelection(TextBox textBox) {
            textBox.SelectionChanged += (s, e) => textBox.SelectionLength = 0;
            textBox.SelectionChanged += (s, e) => textBox.SelectionLength = 0;
        }

        /// <summary>
        /// The height left above the on-screen keyboard is inset on each side. For example, with a
        /// 1000×600 window, a 200-high keyboard and an inset of 10, the size is 980 wide and 380
        /// high. Since 380 is below 980/2.5 = 392, the popup takes the full 400 height instead.
        /// </summary>
        private void resize() {
            var bounds = Window.Current.Bounds;
            var occludedRect = InputPane.GetForCurrentView().OccludedRect;
            bounds.Height -= occludedRect.Height;
            double inset = EdgeInset;
            this.Width = (bounds.Width - 2 * inset);
            double height = bounds.Height - 2 * inset;
            if (height < bounds.Height / 2 || height < this.Width / 2.5) {
                // Clamp to top if too small
                this.Height = bounds.Height;
            } else {
                this.Height = height;
            }
        }

        private double EdgeInset {
            get {
                // The first read casts the resource to double and keeps it for later calls to
                // resize.
                if (!this.mEdgeInset.HasValue) {
                    this.mEdgeInset = (double)this.Resources["EdgeInset"];
                }
                return this.mEdgeInset.Value;
            }
        }

        /// <summary>
        /// Explicit values start at 1, so none of the named choices equals 0.
        /// </summary>
        private enum Choice {
            SAVE = 1,
            CANCEL = 2,
            DELETE = 3,
            CLOSE = 4
        }
    }
}
