/*
 * Holds one link record pairing a machine id with a browser plugin id, plus optional references to
 * the linked Models.Machines and Models.BrowserPlugins objects, and reports every real change to
 * listeners. Each property setter compares the incoming value with the stored one, stores it only
 * if it differs, and then calls OnPropertyChanged with the matching BI member, so binding code
 * sees one notification per actual change. Subscribers are kept in a single delegate field that
 * the event accessors update without locks.
 */
using System;
using System.ComponentModel;

namespace MachineManager.Models.Base
{
    public class MachineBrowserPlugins : INotifyPropertyChanged
    {
        private int _id;
        private int _machineId;
        private int _browserPluginId;
        private Models.BrowserPlugins _browserPlugin;
        private Models.Machines _machine;

        public int id
        {
            get { return _id; }
            set
            {
                // Returning early on an equal value stops a no-op assignment, such as setting 5
                // over 5, from raising a notification.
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
                if (_machineId == value) return;
                _machineId = value;
                OnPropertyChanged(BI.machine_id);
            }
        }

        public int browser_plugin_id
        {
            get { return _browserPluginId; }
            set
            {
                if (_browserPluginId == value) return;
                _browserPluginId = value;
                OnPropertyChanged(BI.browser_plugin_id);
            }
        }

        public Models.BrowserPlugins BrowserPlugin
        {
            get { return _browserPlugin; }
            set
            {
                // Static Equals accepts null on either side, so clearing an already null reference
                // raises nothing; other references compare by their type's Equals.
                if (Equals(_browserPlugin, value)) return;
                _browserPlugin = value;
                OnPropertyChanged(BI.BrowserPlugin);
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

        #region INotifyPropertyChanged Members

        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Retry loop: combine the handler into a snapshot, then publish it only if the
                // field still holds that snapshot; if another thread changed it first,
                // CompareExchange returns the newer list and the loop combines again.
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
            // Reading the field once into a local keeps the null check and the call on the same
            // delegate even if a handler is removed meanwhile.
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
