using System.Collections.Generic;
using System.ComponentModel;

namespace MachineManager.Tests
{
    /// <summary>
    /// Records, in order, the name of each property that a record reports as changed.
    /// </summary>
    public static class Heard
    {
        public static List<string> From(INotifyPropertyChanged record)
        {
            var names = new List<string>();
            record.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            return names;
        }
    }
}
