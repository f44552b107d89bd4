/*
 * Shows the folder list of a FileSourceViewModel and keeps it in step with that view model. A
 * DataContext change moves the PropertyChanged subscription to the new view model. Every property
 * change refreshes which of the up button, list and inactive text is visible, and an Items change
 * also moves the CollectionChanged subscription to the new collection. Each collection change
 * rebuilds the list's rows by matching existing rows to items by reference.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Adobe.Utils;
using HomeScreen.ViewModel;
using MVVM;

namespace HomeScreen.View
{
    /// <summary>
    /// The folder list of a FileSourceViewModel (its DataContext): a parent-folder row while the
    /// folder has a parent, one view per item of the type the item names in ItemContentType (with a
    /// check box in selection mode), and the inactive message when the source is not available.
    /// The view model starts when the view is loaded and stops when it is unloaded.
    /// </summary>
    public sealed class FileSourceView : Grid
    {
        private readonly ListView mList;
        private readonly Button mUpButton;
        private readonly TextBlock mInactiveText;
        /// <summary>
        /// Kept so that PropertyChanged can be unhooked from the previous view model when
        /// DataContext changes.
        /// </summary>
        private FileSourceViewModel mViewModel;
        /// <summary>
        /// The collection now subscribed to, kept apart from the view model so the old one can
        /// still be unhooked after Items is replaced.
        /// </summary>
        private INotifyCollectionChanged mItems;

        public FileSourceView()
        {
            // Row 0 holds the up button; the list and the inactive text share row 1, and
            // UpdateState keeps just one of them visible.
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            mUpButton = new Button
            {
                Content = JalvoZa.LocalizedStrings.IDS_PARENT_DIRECTORY_STR,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Visibility = Visibility.Collapsed,
            };
            mUpButton.Click += OnUpButtonClick;
            Children.Add(mUpButton);

            // There is no ListView selection: selection is shown by the row check boxes bound to
            // each item's Selected.
            mList = new ListView { SelectionMode = ListViewSelectionMode.None };
            Grid.SetRow(mList, 1);
            Children.Add(mList);

            mInactiveText = new TextBlock { TextWrapping = TextWrapping.Wrap, Visibility = Visibility.Collapsed };
            mInactiveText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("InactiveMessage") });
            Grid.SetRow(mInactiveText, 1);
            Children.Add(mInactiveText);

            DataContextChanged += OnDataContextChanged;
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Only the view model current at load time is started here; one set later through
        /// DataContextChanged waits for the next Loaded.
        /// </summary>
        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (mViewModel != null)
                await mViewModel.StartAsync();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (mViewModel != null)
                mViewModel.Stop();
        }

        private void OnUpButtonClick(object sender, RoutedEventArgs e)
        {
            if (mViewModel != null)
                mViewModel.UpFolderTapped.Execute(mViewModel);
        }

        private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            var viewModel = args.NewValue as FileSourceViewModel;
            // A repeat of the same view model returns early, so the handler is not subscribed
            // twice; a DataContext that is not a FileSourceViewModel counts as null.
            if (viewModel == mViewModel)
                return;

            if (mViewModel != null)
                mViewModel.PropertyChanged -= OnViewModelPropertyChanged;

            mViewModel = viewModel;

            if (mViewModel != null)
                mViewModel.PropertyChanged += OnViewModelPropertyChanged;

            // These also run for null, which unhooks the old collection, empties the list and
            // hides the up button.
            WatchItems();
            UpdateState();
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the exact name Items re-watches the collection; a null or empty name just
            // refreshes visibility.
            if (e.PropertyName == "Items")
                WatchItems();
            UpdateState();
        }

        private void UpdateState()
        {
            bool inactive = mViewModel != null && mViewModel.IsInactive;
            mInactiveText.Visibility = inactive ? Visibility.Visible : Visibility.Collapsed;
            mList.Visibility = inactive ? Visibility.Collapsed : Visibility.Visible;
            mUpButton.Visibility = (mViewModel != null && mViewModel.CanGoUp) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void WatchItems()
        {
            if (mItems != null)
                mItems.CollectionChanged -= OnItemsChanged;

            mItems = mViewModel == null ? null : mViewModel.Items;

            if (mItems != null)
                mItems.CollectionChanged += OnItemsChanged;

            SyncItemViews();
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SyncItemViews();
        }

        /// <summary>
        /// Keeps one view per item, in the items' order, reusing the views of items still present.
        /// </summary>
        private void SyncItemViews()
        {
            // Without a view model the array is empty, so every row is removed.
            var items = mViewModel == null ? new IFolderItemViewModel[0] : mViewModel.Items.ToArray();
            // A row matches an item when its DataContext is that same object, compared by
            // reference; unmatched items get a row from NewItemView.
            mList.Items.SynchronizeWith<object, IFolderItemViewModel>(
                items,
                (view, item) => ((FrameworkElement)view).DataContext == item,
                NewItemView);
        }

        private object NewItemView(IFolderItemViewModel item)
        {
            // ItemContentType must name a FrameworkElement with a public parameterless
            // constructor, or this throws. mViewModel is non-null here, because items only exist
            // while it is set.
            var content = (FrameworkElement)Activator.CreateInstance(item.ItemContentType);

            var view = new Grid { DataContext = item };
            view.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            view.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var check = new CheckBox { VerticalAlignment = VerticalAlignment.Center, MinWidth = 0 };
            check.SetBinding(Windows.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath("Selected"), Mode = BindingMode.TwoWay });
            // The check box's visibility follows the view model that was current when the row was
            // built, not the item, and a reused row keeps that source.
            check.SetBinding(UIElement.VisibilityProperty, new Binding
            {
                Path = new PropertyPath("SelectionEnabled"),
                Source = mViewModel,
                Converter = new JalvoZa.Common.BooleanToVisibilityConverter(),
            });
            view.Children.Add(check);

            Grid.SetColumn(content, 1);
            view.Children.Add(content);

            // Taps and holds go to the view model with the item as DataContext.
            FrameworkElementBehaviors.SetTapped(content, mViewModel.ItemTapped);
            FrameworkElementBehaviors.SetHolding(content, mViewModel.ItemHolding);
            return view;
        }
    }
}
