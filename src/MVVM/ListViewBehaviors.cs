/*
 * Provides an attached SelectionChanged command for ListView so XAML can route selection changes
 * to a view-model ICommand. The change callback subscribes OnSelectionChanged when a command is
 * first set and removes it when the value returns to null. The handler reads the current command
 * from the list and runs it inside an awaited SafeCall.Invoke.
 */
using JalvoZa.Util;
using System;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace MVVM
{
    public static class ListViewBehaviors
    {
        static readonly DependencyProperty sSelectionChangedCommandProperty =
            DependencyProperty.RegisterAttached("SelectionChanged", typeof(ICommand), typeof(ListViewBehaviors), new PropertyMetadata(null, SelectionChangedChanged));

        static async void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                ListView list = sender as ListView;

                if (list == null) {
                    return;
                }
                // The parameter is a Tuple of (AddedItems, RemovedItems) rather than the
                // DataContext. For example, moving a single selection from A to B gives Item1 =
                // [B] and Item2 = [A].
                object param = new Tuple<System.Collections.Generic.IList<object>, System.Collections.Generic.IList<object>>(e.AddedItems, e.RemovedItems);
                ICommand cmd = list.GetValue(sSelectionChangedCommandProperty) as ICommand;
                if (cmd == null || !cmd.CanExecute(param)) {
                    return;
                }
                cmd.Execute(param);
            });
        }

        static void SelectionChangedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Only ListView targets are wired; setting the property on any other object stores the
            // value without attaching a handler.
            ListView list = obj as ListView;
            if (list == null) {
                return;
            }
            if (e.NewValue != null && e.OldValue == null) {
                list.SelectionChanged += OnSelectionChanged;
            } else if (e.NewValue == null && e.OldValue != null) {
                list.SelectionChanged -= OnSelectionChanged;
            }
        }

        public static ICommand GetSelectionChanged(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(sSelectionChangedCommandProperty);
        }

        public static void SetSelectionChanged(DependencyObject obj, ICommand value)
        {
            obj.SetValue(sSelectionChangedCommandProperty, value);
        }
    }
}
