/*
 * Holds a package record with an id and a name and raises PropertyChanged whenever either actually
 * changes. The setters compare first and only store and notify on a difference, calling
 * OnPropertyChanged with the matching BI member; subscribers are kept in one delegate field
 * updated lock-free.
 */
using System;
using System.ComponentModel;

namespace MachineManager.Models.Base
{
    public class Packages : INotifyPropertyChanged
    {
        private int _id;
        private string _name;
        public int id
        {
            get { return _id; }
            set
            {
                // A new instance has id 0, so assigning 0 first raises nothing.
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(BI.id);
            }
        }

        public string name
        {
            get { return _name; }
            set
            {
                // Case-sensitive ordinal check; two null names are equal, so clearing an unset
                // name is silent.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(BI.name);
            }
        }

        #region INotifyPropertyChanged Members

        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler originalHandler;
                var newHandler = _propertyChanged;
                do
                {
                    // If another thread changes the field after the snapshot, CompareExchange
                    // declines the write and returns the newer delegate, which the next pass
                    // combines with instead, so no concurrent subscription is lost.
                    originalHandler = newHandler;
                    var combinedHandler = (PropertyChangedEventHandler) Delegate.Combine(originalHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combinedHandler,
                                     originalHandler);
                } while (newHandler != originalHandler);
            }

            remove
            {
                PropertyChangedEventHandler originalHandler;
                var newHandler = _propertyChanged;
                do
                {
                    originalHandler = newHandler;
                    var removedHandler = (PropertyChangedEventHandler) Delegate.Remove(originalHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, removedHandler,
                                     originalHandler);
                } while (newHandler != originalHandler);
            }
        }

        public virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
