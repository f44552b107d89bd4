/*
 * Exposes four attached ICommand properties, Loaded, Unloaded, Tapped and Holding, that let XAML
 * connect view-model commands to FrameworkElement events. Each property's change callback
 * subscribes one shared static handler when the value first becomes non-null and unsubscribes it
 * when the value returns to null. When the event fires, the handler reads the command back from
 * the element, checks CanExecute and executes it, all inside an awaited SafeCall.Invoke. Loaded,
 * Unloaded and Tapped pass the element's DataContext, while Holding passes the DataContext paired
 * with the element's Rect.
 */
using JalvoZa;
using JalvoZa.Util;
using System;
using System.Windows.Input;
using Windows.Foundation;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace MVVM
{
    public static class FrameworkElementBehaviors
    {
        /// <summary>
        /// Registered under the name "Loaded" so XAML reaches it through GetLoaded/SetLoaded; the
        /// null default means no handler is attached until a command is set.
        /// </summary>
        static readonly DependencyProperty sLoadedCommandProperty =
            DependencyProperty.RegisterAttached("Loaded", typeof(ICommand), typeof(FrameworkElementBehaviors), new PropertyMetadata(null, LoadedChanged));

        /// <summary>
        /// One handler serves every element. It looks up the command from the sender at event time
        /// instead of capturing it, so replacing one command with another takes effect without
        /// resubscribing.
        /// </summary>
        static async void OnLoaded(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                FrameworkElement element = sender as FrameworkElement;

                if (element == null) {
                    return;
                }
                // DataContext is read when the event fires, so the command gets the element's
                // current binding source, which may be null.
                object param = element.DataContext;
                ICommand cmd = element.GetValue(sLoadedCommandProperty) as ICommand;
                // A null command, for example one cleared after subscription, or a false
                // CanExecute skips execution without any signal.
                if (cmd == null || !cmd.CanExecute(param)) {
                    return;
                }
                cmd.Execute(param);
            });
        }

        /// <summary>
        /// Subscribes only on a null-to-non-null change and unsubscribes only on a non-null-to-null
        /// change. Swapping one command for another leaves the single subscription in place, so
        /// OnLoaded is never attached twice to one element.
        /// </summary>
        static void LoadedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // A target that is not a FrameworkElement keeps the stored value but gets no handler,
            // so its command never runs.
            FrameworkElement element = obj as FrameworkElement;
            if (element == null) {
                return;
            }
            if (e.NewValue != null && e.OldValue == null) {
                element.Loaded += OnLoaded;
            } else if (e.NewValue == null && e.OldValue != null) {
                element.Loaded -= OnLoaded;
            }
        }

        /// <summary>
        /// The Get/Set pair follows the XAML attached-property pattern. SetLoaded reaches
        /// LoadedChanged through the property metadata.
        /// </summary>
        public static ICommand GetLoaded(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(sLoadedCommandProperty);
        }

        public static void SetLoaded(DependencyObject obj, ICommand value)
        {
            obj.SetValue(sLoadedCommandProperty, value);
        }

        /// <summary>
        /// Same pattern as Loaded, wired to Unloaded; the command receives the DataContext as it
        /// stands when Unloaded fires.
        /// </summary>
        static readonly DependencyProperty sUnloadedCommandProperty =
                    DependencyProperty.RegisterAttached("Unloaded", typeof(ICommand), typeof(FrameworkElementBehaviors), new PropertyMetadata(null, UnloadedChanged));

        static async void OnUnloaded(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                FrameworkElement element = sender as FrameworkElement;

                if (element == null) {
                    return;
                }
                object param = element.DataContext;
                ICommand cmd = element.GetValue(sUnloadedCommandProperty) as ICommand;
                if (cmd == null || !cmd.CanExecute(param)) {
                    return;
                }
                cmd.Execute(param);
            });
        }

        static void UnloadedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = obj as FrameworkElement;
            if (element == null) {
                return;
            }
            if (e.NewValue != null && e.OldValue == null) {
                element.Unloaded += OnUnloaded;
            } else if (e.NewValue == null && e.OldValue != null) {
                element.Unloaded -= OnUnloaded;
            }
        }

        public static ICommand GetUnloaded(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(sUnloadedCommandProperty);
        }

        public static void SetUnloaded(DependencyObject obj, ICommand value)
        {
            obj.SetValue(sUnloadedCommandProperty, value);
        }

        static readonly DependencyProperty sTappedCommandProperty =
                            DependencyProperty.RegisterAttached("Tapped", typeof(ICommand), typeof(FrameworkElementBehaviors), new PropertyMetadata(null, TappedChanged));

        /// <summary>
        /// Takes the base RoutedEventArgs. Delegate parameter contravariance lets it subscribe to
        /// Tapped, and the event arguments are never read.
        /// </summary>
        static async void OnTapped(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                FrameworkElement element = sender as FrameworkElement;

                if (element == null) {
                    return;
                }
                object param = element.DataContext;
                ICommand cmd = element.GetValue(sTappedCommandProperty) as ICommand;
                if (cmd == null || !cmd.CanExecute(param)) {
                    return;
                }
                cmd.Execute(param);
            });
        }

        static void TappedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = obj as FrameworkElement;
            if (element == null) {
                return;
            }
            if (e.NewValue != null && e.OldValue == null) {
                element.Tapped += OnTapped;
            } else if (e.NewValue == null && e.OldValue != null) {
                element.Tapped -= OnTapped;
            }
        }

        public static ICommand GetTapped(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(sTappedCommandProperty);
        }

        public static void SetTapped(DependencyObject obj, ICommand value)
        {
            obj.SetValue(sTappedCommandProperty, value);
        }

        /// <summary>
        /// Same pattern as the other properties, but the handler filters by gesture state and
        /// builds a richer parameter.
        /// </summary>
        static readonly DependencyProperty sHoldingCommandProperty =
                    DependencyProperty.RegisterAttached("Holding", typeof(ICommand), typeof(FrameworkElementBehaviors), new PropertyMetadata(null, HoldingChanged));

        static async void OnHolding(object sender, HoldingRoutedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                FrameworkElement element = sender as FrameworkElement;

                if (element == null) {
                    return;
                }
                // Holding is raised for several states of one gesture. Only Started continues, so
                // the command runs once per press and not again on the later states.
                if (e.HoldingState != HoldingState.Started) {
                    return;
                }
                var dataContext = element.DataContext;
                var elementRect = Utils.GetElementRect(element);
                // Item1 is the DataContext and Item2 is the Rect from Utils.GetElementRect. An
                // ActionCommand<Tuple<object, Rect>> matches this parameter, and any other T fails
                // the cast inside ActionCommand.
                Tuple<object, Rect> param = new Tuple<object, Rect>(dataContext, elementRect);
                ICommand cmd = element.GetValue(sHoldingCommandProperty) as ICommand;
                if (cmd == null || !cmd.CanExecute(param)) {
                    return;
                }
                cmd.Execute(param);
            });
        }

        static void HoldingChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = obj as FrameworkElement;
            if (element == null) {
                return;
            }
            if (e.NewValue != null && e.OldValue == null) {
                element.Holding += OnHolding;
            } else if (e.NewValue == null && e.OldValue != null) {
                element.Holding -= OnHolding;
            }
        }

        public static ICommand GetHolding(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(sHoldingCommandProperty);
        }

        public static void SetHolding(DependencyObject obj, ICommand value)
        {
            obj.SetValue(sHoldingCommandProperty, value);
        }
    }
}
