using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CPDF
{
    /// <summary>
    /// Reply of the subscriptions lookup; a reply without the member gives a null list.
    /// </summary>
    [DataContract]
    public class UserSubscriptionResponse
    {
        public IReadOnlyList<SubscriptionPackage> Subscriptions
        {
            get
            {
                return SubscriptionsSerialized;
            }
        }

        [DataMember(Name = "subscriptions")]
        public List<SubscriptionPackage> SubscriptionsSerialized
        {
            get;
            set;
        }
    }
}
