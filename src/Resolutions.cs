/*
 * Describes a screen resolution record with width, height, a pixel count, a short-valued flag and
 * the list of Models.Machines that use it, notifying listeners whenever a property's value really
 * changes. Each setter returns early on an equal value, otherwise stores it and calls
 * OnPropertyChanged with the BI member for that property. The event keeps its handlers in a single
 * delegate field changed by compare-and-swap loops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MachineManager.Models.Base
{
    public class Resolutions : INotifyPropertyChanged
    {
        private int _id;
        private int _width;
        private int _height;
        /// <summary>
        /// num_pixels is stored on its own; nothing here derives it from width and height, so a
        /// caller that wants them to agree must set all three.
        /// </summary>
        private int _numPixels;
        private short _isPopular;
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

        public int width
        {
            get { return _width; }
            set
            {
                // No range check is made, so zero or negative sizes are stored and announced like
                // any other value.
                if (_width == value) return;
                _width = value;
                OnPropertyChanged(BI.width);
            }
        }

        public int height
        {
            get { return _height; }
            set
            {
                if (_height == value) return;
                _height = value;
                OnPropertyChanged(BI.height);
            }
        }

        public int num_pixels
        {
            get { return _numPixels; }
            set
            {
                if (_numPixels == value) return;
                _numPixels = value;
                OnPropertyChanged(BI.num_pixels);
            }
        }

        public short is_popuplar
        {
            get { return _isPopular; }
            set
            {
                if (_isPopular == value) return;
                _isPopular = value;
                OnPropertyChanged(BI.is_popuplar);
            }
        }

        public List<Models.Machines> Machines
        {
            get => _machines;
            set
            {
                // Reference equality for List<T>: a new list notifies even with the same items,
                // and edits inside the current list raise nothing.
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
                // Delegate.Remove returns the snapshot unchanged when the handler is not present,
                // so removing an unknown handler ends after one pass with no effect.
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
            // Invoking from a local copy avoids a null call if the last handler is removed on
            // another thread after the check.
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
