/*
 * Links a machine to a font through machine_id and font_id, and can also carry the resolved
 * Models.Machines and Models.Fonts objects. All five properties share one pattern: the setter
 * ignores an unchanged value, otherwise stores the new one and raises PropertyChanged through
 * OnPropertyChanged with the BI member for that property. Handlers are held in one delegate field
 * that is updated lock-free.
 */
using System;
using System.ComponentModel;

namespace MachineManager.Models.Base
{
    public class MachineFonts : INotifyPropertyChanged
    {
        private int _id;
        private int _machineId;
        private int _fontId;
        private Models.Machines _machine;
        private Models.Fonts _font;

        public int id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(BI.id);
            }
        }

        public int machine_id
        {
            get { return _machineId; }
            set
            {
                // Ids default to 0 until set, and setting 0 on a fresh instance raises nothing
                // because it equals the default.
                if (_machineId == value) return;
                _machineId = value;
                OnPropertyChanged(BI.machine_id);
            }
        }

        public int font_id
        {
            get { return _fontId; }
            set
            {
                if (_fontId == value) return;
                _fontId = value;
                OnPropertyChanged(BI.font_id);
            }
        }

        public Models.Machines Machine
        {
            get { return _machine; }
            set
            {
                if (Equals(_machine, value)) return;
                _machine = value;
                OnPropertyChanged(BI.Machine);
            }
        }

        public Models.Fonts Font
        {
            get { return _font; }
            set
            {
                // A replacement object that Equals the current one is treated as no change and
                // does not notify.
                if (Equals(_font, value)) return;
                _font = value;
                OnPropertyChanged(BI.Font);
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Marked NonSerialized so serializers that honor the attribute do not write the
        /// subscribers out with the record.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler originalHandler;
                var newHandler = _propertyChanged;
                do
                {
                    originalHandler = newHandler;
                    var combinedHandler = (PropertyChangedEventHandler) Delegate.Combine(originalHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combinedHandler,
                                     originalHandler);
                } while (newHandler != originalHandler);
            }

            // Removal mirrors add: Delegate.Remove drops the last matching handler from the
            // snapshot, leaves it unchanged when the handler was never added, and yields null once
            // the final handler goes; the swap repeats until no other thread has raced it.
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
