/*
 * Holds a database client's settings in one string-keyed dictionary, filled lazily as each typed
 * property is read. Every getter goes through GetSettingValue, which stores the supplied default
 * on first access, so later reads return that stored value until a setter or the indexer replaces
 * it. Setters write straight into the same dictionary and skip the default logic. The indexer
 * exposes the same storage by raw key, so typed properties and indexer calls share state and must
 * agree on value types.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Data
{
    public class DefaultSettings : ISettings
    {
        /// <summary>
        /// Backing store for every setting; it starts empty and gains an entry on the first read of
        /// a typed property or on any set.
        /// </summary>
        private readonly Dictionary<string, object> _settings;

        /// <summary>
        /// Created empty in the constructor; nothing in this class adds to it.
        /// </summary>
        private readonly SettingsPropertyCollection _properties;

        public SettingsPropertyCollection Properties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _properties;
            }
        }

        /// <summary>
        /// Returns the stored value for name, first inserting defValue when the key is absent, so a
        /// first read of Temp both returns and saves the default. The caller evaluates defValue on
        /// every call, even when the key already exists, and a null name makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetSettingValue(string name, object defValue)
        {
            if (!_settings.ContainsKey(name))
            {
                _settings.Add(name, defValue);
            }
            return _settings[name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTempDefaultValue()
        {
            // Combines the user's Personal folder with a fixed relative name, so the result
            // follows the current Windows user.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64598));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFilePathDefaultValue()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64624));
        }

        /// <summary>
        /// Read as a string cast, so a non-string stored under this key through the indexer makes
        /// the getter throw InvalidCastException.
        /// </summary>
        public string Temp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetSettingValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(63914), GetTempDefaultValue());
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(63914)] = value;
            }
        }

        /// <summary>
        /// Reads true until a setter stores false; a null stored under this key through the indexer
        /// would make the unboxing cast throw.
        /// </summary>
        public bool FirstRun
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetSettingValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(63926), true);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(63926)] = value;
            }
        }

        /// <summary>
        /// Defaults to the empty string, not null, so callers can test the length without a null
        /// check.
        /// </summary>
        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetSettingValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41794), "");
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(41794)] = value;
            }
        }

        public string ServerName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetSettingValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56772), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64652));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56772)] = value;
            }
        }

        public string DatabaseName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetSettingValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56796), j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(58302));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56796)] = value;
            }
        }

        /// <summary>
        /// Defaults to true, so a fresh instance uses Windows sign-in until this is set false.
        /// </summary>
        public bool IntegratedSecurity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetSettingValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56732), true);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56732)] = value;
            }
        }

        public string FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetSettingValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(38078), GetFilePathDefaultValue());
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(38078)] = value;
            }
        }

        /// <summary>
        /// The getter returns a fixed string and never reads the dictionary, and the setter ignores
        /// its value argument.
        /// </summary>
        public string Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56686);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56694)] = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(56686);
            }
        }

        /// <summary>
        /// Unlike the typed properties, the getter supplies no default: a key that was never set or
        /// read through a property gives null.
        /// </summary>
        public object this[string propertyName]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _settings.TryGetValue(propertyName, out var value) ? value : null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _settings[propertyName] = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset(bool forceReset = false, string configFileName = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Upgrade()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefaultSettings()
        {
            GQDo1JHu0SZaSVZYoH.y9QxMPcmpsyFBxX5WF.JaGEDG2zjJyIe();
            // Defaults are not seeded here; each one is added the first time its property is read.
            _settings = new Dictionary<string, object>();
            _properties = new SettingsPropertyCollection();
        }
    }
}
