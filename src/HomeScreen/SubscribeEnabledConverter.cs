using System;
using Windows.UI.Xaml.Data;

namespace HomeScreen
{
    /// <summary>
    /// A subscribe button is enabled unless the account already has the subscription.
    /// </summary>
    public sealed class SubscribeEnabledConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return !(value is SubscriptionState && (SubscriptionState)value == SubscriptionState.kIsSubscribed);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
