/*
 * Models one machine record: the owning user, name, country, machine image, resolution, scale
 * factor, browser and wallpaper, each held as an integer id and also as an optional resolved
 * object, plus an encryption flag, an encrypted password string, and lists of browser-plugin and
 * font link records. Each setter keeps the same contract: an equal value returns early, a
 * different value is stored and then announced through OnPropertyChanged with the BI member of the
 * same name. Ids and their matching objects are independent fields, so setting one never updates
 * the other. Subscribers are held in one delegate field updated without locks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MachineManager.Models.Base
{
    public class Machines : INotifyPropertyChanged
    {
        private int _id;
        private int _userId;
        private string _name;
        private int _countryId;
        private int _machineImageId;
        private int _resolutionId;
        private int _scaleFactorId;
        private short _useEncryption;
        private string _encryptionPasswordEncrypted;
        private int _browserId;
        private int _wallpaperId;
        /// <summary>
        /// Both link lists start empty rather than null, so callers can add to them on a new
        /// instance without assigning first.
        /// </summary>
        private List<Models.MachineBrowserPlugins> _machineBrowserPlugins = new List<Models.MachineBrowserPlugins>();
        private List<Models.MachineFonts> _machineFonts = new List<Models.MachineFonts>();

        private Models.Users _user;
        private Models.Countries _country;
        private Models.MachineImages _machineImage;
        private Models.Resolutions _resolution;
        private Models.Browsers _browser;
        private Models.Wallpapers _wallpaper;
        private Models.ScaleFactors _scaleFactor;

        public int id
        {
            get { return _id; }
            set
            {
                // Early return keeps a repeated assignment, such as setting id 7 over 7, from
                // raising a second notification.
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(BI.id);
            }
        }

        public int user_id
        {
            get { return _userId; }
            set
            {
                if (_userId == value) return;
                _userId = value;
                OnPropertyChanged(BI.user_id);
            }
        }

        public string name
        {
            get { return _name; }
            set
            {
                // Ordinal comparison: renaming "Box" to "box" is a change and notifies, and
                // setting null when the name is already null is not.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(BI.name);
            }
        }

        public int country_id
        {
            get { return _countryId; }
            set
            {
                if (_countryId == value) return;
                _countryId = value;
                OnPropertyChanged(BI.country_id);
            }
        }

        public int machine_image_id
        {
            get { return _machineImageId; }
            set
            {
                // machine_image_id and the MachineImage property are separate fields; a caller
                // that wants them to agree must set both.
                if (_machineImageId == value) return;
                _machineImageId = value;
                OnPropertyChanged(BI.machine_image_id);
            }
        }

        public int resolution_id
        {
            get { return _resolutionId; }
            set
            {
                if (_resolutionId == value) return;
                _resolutionId = value;
                OnPropertyChanged(BI.resolution_id);
            }
        }

        public int scale_factor_id
        {
            get { return _scaleFactorId; }
            set
            {
                if (_scaleFactorId == value) return;
                _scaleFactorId = value;
                OnPropertyChanged(BI.scale_factor_id);
            }
        }

        public short use_encryption
        {
            get { return _useEncryption; }
            set
            {
                // Held as a short with no range check, so any differing value notifies.
                if (_useEncryption == value) return;
                _useEncryption = value;
                OnPropertyChanged(BI.use_encryption);
            }
        }

        public string encryption_password_encrypted
        {
            get { return _encryptionPasswordEncrypted; }
            set
            {
                // The string is stored and compared exactly as given; nothing here encrypts or
                // decrypts it.
                if (string.Equals(_encryptionPasswordEncrypted, value, StringComparison.Ordinal)) return;
                _encryptionPasswordEncrypted = value;
                OnPropertyChanged(BI.encryption_password_encrypted);
            }
        }

        public int browser_id
        {
            get { return _browserId; }
            set
            {
                if (_browserId == value) return;
                _browserId = value;
                OnPropertyChanged(BI.browser_id);
            }
        }

        public int wallpaper_id
        {
            get { return _wallpaperId; }
            set
            {
                if (_wallpaperId == value) return;
                _wallpaperId = value;
                OnPropertyChanged(BI.wallpaper_id);
            }
        }

        public List<Models.MachineBrowserPlugins> MachineBrowserPlugins
        {
            get => _machineBrowserPlugins;
            set
            {
                // Reference comparison, as List<T> does not override Equals: only assigning a
                // different list notifies, while changes made inside the current list do not.
                if (Equals(_machineBrowserPlugins, value)) return;
                _machineBrowserPlugins = value;
                OnPropertyChanged(BI.MachineBrowserPlugins);
            }
        }

        public List<Models.MachineFonts> MachineFonts
        {
            get => _machineFonts;
            set
            {
                if (Equals(_machineFonts, value)) return;
                _machineFonts = value;
                OnPropertyChanged(BI.MachineFonts);
            }
        }

        public Models.Users User
        {
            get { return _user; }
            set
            {
                if (Equals(_user, value)) return;
                _user = value;
                OnPropertyChanged(BI.User);
            }
        }

        public Models.Countries Country
        {
            get { return _country; }
            set
            {
                if (Equals(_country, value)) return;
                _country = value;
                OnPropertyChanged(BI.Country);
            }
        }

        public Models.MachineImages MachineImage
        {
            get { return _machineImage; }
            set
            {
                // Static Equals handles null on either side and otherwise defers to the referenced
                // type's Equals, so what counts as the same image depends on that type.
                if (Equals(_machineImage, value)) return;
                _machineImage = value;
                OnPropertyChanged(BI.MachineImage);
            }
        }

        public Models.Resolutions Resolution
        {
            get { return _resolution; }
            set
            {
                if (Equals(_resolution, value)) return;
                _resolution = value;
                OnPropertyChanged(BI.Resolution);
            }
        }

        public Models.Browsers Browser
        {
            get { return _browser; }
            set
            {
                if (Equals(_browser, value)) return;
                _browser = value;
                OnPropertyChanged(BI.Browser);
            }
        }

        public Models.Wallpapers Wallpaper
        {
            get { return _wallpaper; }
            set
            {
                if (Equals(_wallpaper, value)) return;
                _wallpaper = value;
                OnPropertyChanged(BI.Wallpaper);
            }
        }

        public Models.ScaleFactors ScaleFactor
        {
            get { return _scaleFactor; }
            set
            {
                if (Equals(_scaleFactor, value)) return;
                _scaleFactor = value;
                OnPropertyChanged(BI.ScaleFactor);
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// A single multicast delegate holds every subscriber; it is null when none are attached.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscribe: combine the new handler into a snapshot, publish with
                // CompareExchange only if the field is unchanged, and retry from the value
                // CompareExchange returns when another thread got there first. Adding a null
                // handler leaves the list as it was.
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
                // Unsubscribe uses the same retry loop; Delegate.Remove takes out the last
                // occurrence of the handler, so a handler added twice needs two removals, and
                // removing the only handler sets the field back to null.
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

        /// <summary>
        /// Virtual, so a derived type can change how or whether notifications are raised; every
        /// setter goes through it.
        /// </summary>
        public virtual void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy means a concurrent removal cannot make the handler null between the
            // check and the call.
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
