using System.Collections.Generic;
using System.ComponentModel;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    internal static class Notifications
    {
        /// <summary>
        /// The names of the properties that source announces from now on, in order.
        /// </summary>
        public static List<string> Record(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }
    }
}
