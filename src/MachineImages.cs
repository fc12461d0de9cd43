/*
 * Describes a machine image record: its name, file name, OS type, language, icon resource name,
 * two short-valued flags, a resolved Models.Languages reference, and the list of Models.Machines
 * that refer to it. Every property setter skips values equal to the stored one and otherwise
 * stores the value and calls OnPropertyChanged with the BI member named after the property. String
 * properties use ordinal, case-sensitive comparison, while the machine list compares by reference.
 * Subscribers are kept in one delegate field managed by lock-free add and remove accessors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MachineManager.Models.Base
{
    public class MachineImages : INotifyPropertyChanged
    {
        private int _id;
        private string _name;
        private string _fileName;
        private string _osTypeId;
        private short _isTorrent;
        private int _languageId;
        private string _iconResourceName;
        private short _visible;
        private Models.Languages _language;
        /// <summary>
        /// Starts as an empty list, so Machines is not null on a new instance unless a caller
        /// assigns null.
        /// </summary>
        private List<Models.Machines> _machines = new List<Models.Machines>();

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

        public string name
        {
            get { return _name; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "Image" to "image" notifies;
                // null over null counts as equal and stays silent.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(BI.name);
            }
        }

        public string file_name
        {
            get { return _fileName; }
            set
            {
                if (string.Equals(_fileName, value, StringComparison.Ordinal)) return;
                _fileName = value;
                OnPropertyChanged(BI.file_name);
            }
        }

        public string os_type_id
        {
            get { return _osTypeId; }
            set
            {
                if (string.Equals(_osTypeId, value, StringComparison.Ordinal)) return;
                _osTypeId = value;
                OnPropertyChanged(BI.os_type_id);
            }
        }

        public short is_torrent
        {
            get { return _isTorrent; }
            set
            {
                // Stored as a short, so any different number, e.g. 0 to 1 or 1 to 2, is a change;
                // the setter enforces no range.
                if (_isTorrent == value) return;
                _isTorrent = value;
                OnPropertyChanged(BI.is_torrent);
            }
        }

        public int language_id
        {
            get { return _languageId; }
            set
            {
                if (_languageId == value) return;
                _languageId = value;
                OnPropertyChanged(BI.language_id);
            }
        }

        public string icon_resource_name
        {
            get { return _iconResourceName; }
            set
            {
                if (string.Equals(_iconResourceName, value, StringComparison.Ordinal)) return;
                _iconResourceName = value;
                OnPropertyChanged(BI.icon_resource_name);
            }
        }

        public short visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                OnPropertyChanged(BI.visible);
            }
        }

        public Models.Languages Language
        {
            get { return _language; }
            set
            {
                if (Equals(_language, value)) return;
                _language = value;
                OnPropertyChanged(BI.Language);
            }
        }

        public List<Models.Machines> Machines
        {
            get => _machines;
            set
            {
                // List<T> does not override Equals, so this is a reference check: assigning a
                // different list with the same items still notifies, while adding to or removing
                // from the current list raises nothing.
                if (Equals(_machines, value)) return;
                _machines = value;
                OnPropertyChanged(BI.Machines);
            }
        }

        #region INotifyPropertyChanged Members

        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Compare-and-swap loop: CompareExchange writes the combined delegate only if the
                // field still equals originalHandler and returns what it found; a mismatch means
                // another subscriber changed the field, so the loop rebuilds from that newer
                // value.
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
            // Handlers run synchronously on the calling thread in subscription order; an exception
            // from one stops the rest and reaches the setter's caller after the new value has
            // already been stored.
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
