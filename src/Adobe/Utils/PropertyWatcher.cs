using System;

using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Data;

namespace Adobe.Utils
{
    /// <summary>
    /// This class allows listening to changes to a source's property value.
    /// For this to function the property of the targeted class must be also represented by a BindableProperty.
    /// When a change has been detected, a indicated event handler is notified.
    /// Avoid memory leaks by specifying a null event handler and listening to the PropertyChanged events yourself; or at least unsubscribe before disposing
    /// </summary>
    public class PropertyWatcher : PropertyWatcherBase
    {
        /// <summary>
        /// Each watcher binds its own instance to this shared property; the change callback fires
        /// whenever the bound source value changes.
        /// </summary>
        private static readonly DependencyProperty sValueProperty = DependencyProperty.Register(
            "Value",
            typeof(object),
            typeof(PropertyWatcher),
            new PropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged))
        );

        public PropertyWatcher(object target, string propertyPath, EventHandler eventHandler = null) : base(sValueProperty, target, propertyPath, eventHandler)
        {
        }

        public object Value {
            get { return GetValue(sValueProperty); }
        }
    }

    /// <summary>
    /// Just like the PropertyWatcher class, but instead of having an object returned, it returns the type specified in the generic parameter.
    /// </summary>
    public class PropertyWatcher<T> : PropertyWatcherBase
    {
        /// <summary>
        /// Registered as object, so a bound value that is not a T throws only when Value is read.
        /// </summary>
        private static readonly DependencyProperty sValueProperty = DependencyProperty.Register(
            "Value",
            typeof(object),
            typeof(PropertyWatcher<T>),
            new PropertyMetadata(null, new PropertyChangedCallback(OnPropertyChanged))
        );

        public PropertyWatcher(object target, string propertyPath, EventHandler eventHandler = null) : base(sValueProperty, target, propertyPath, eventHandler)
        {
        }

        public T Value {
            // A null value read into a value type T throws here.
            get { return (T)GetValue(sValueProperty); }
        }
    }

    /// <summary>
    /// Watches one property path on a target through a one-way binding to a private dependency
    /// property and raises PropertyChanged on every change.
    /// </summary>
    public class PropertyWatcherBase : DependencyObject, IDisposable
    {
        private DependencyProperty mValueProperty;
        private EventHandler mEventHandler;
        private Binding mBinding;

        /// <summary>
        /// You should never have to use this constructor directly; use the above class instead.
        ///   The generic parameter will protect us all from mismatched types.
        /// mValueProperty is a dependency property to be used internally so bindings can notify this class every time the "Value" property has changed
        /// </summary>
        protected PropertyWatcherBase(DependencyProperty valueProperty, object target, string propertyPath, EventHandler eventHandler)
        {
            mValueProperty = valueProperty;
            mEventHandler = eventHandler;

            // Target and PropertyPath are set before the binding so both are readable once the
            // first value arrives.
            Target = target;
            PropertyPath = propertyPath;
            if (mEventHandler != null) {
                // Subscribed before the binding is set, so the change from the first bound value
                // also reaches this handler.
                PropertyChanged += mEventHandler;
            }

            mBinding = new Binding() {
                Source = target,
                Path = new PropertyPath(propertyPath),
                Mode = BindingMode.OneWay,
            };
            // Binding the source here attaches the watcher to the target's change notifications
            // until Dispose clears the value.
            BindingOperations.SetBinding(this, mValueProperty, mBinding);
        }

        // It is good practice to always call Dispose when no longer using this object.
        public void Dispose()
        {
            if (mEventHandler != null) {
                PropertyChanged -= mEventHandler;
            }
            // Clearing the bound value ends the binding, so the source stops updating this object.
            ClearValue(mValueProperty);

            mValueProperty = null;
            Target = null;
            PropertyPath = null;
            mEventHandler = null;
            mBinding = null;
        }

        public event EventHandler PropertyChanged;

        public object Target { get; private set; }
        public string PropertyPath { get; private set; }

        /// <summary>
        /// Shared by every subclass; the sender is always the watcher whose value changed.
        /// </summary>
        protected static void OnPropertyChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            var self = (PropertyWatcherBase)sender;
            if (self.PropertyChanged != null) {
                self.PropertyChanged(self, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// A very simple wrapper that allows listening to multiple properties in a single target
    /// </summary>
    class MultiPropertyWatcher : IDisposable
    {
        private PropertyWatcher[] mWatchers;

        /// <summary>
        /// Creates multiple watchers for changes to the properties provided.
        /// </summary>
        public MultiPropertyWatcher(object target, EventHandler eventHandler, params string[] propertyPaths)
        {
            // One watcher per path, all sharing the same handler, so that handler cannot tell
            // which property fired.
            mWatchers = new PropertyWatcher[propertyPaths.Length];

            for (var i = 0; i < propertyPaths.Length; ++i) {
                var propertyName = propertyPaths[i];
                var watcher = new PropertyWatcher(target, propertyName, eventHandler);
                mWatchers[i] = watcher;
            }
        }

        public void Dispose()
        {
            // Dispose cannot run twice, since the array is null afterwards.
            foreach (var watcher in mWatchers) {
                watcher.Dispose();
            }
            mWatchers = null;
        }
    }
}
