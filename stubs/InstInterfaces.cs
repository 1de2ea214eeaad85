// Stand-in for the analyzer platform (see README): the data dictionary, the application and
// measurement interfaces, and the service registry.
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.SA.Types;
using Keysight.SA.Data;

namespace Agilent.SA.InstInterfaces
{
    public enum InstrumentStyle
    {
        BSA
    }

    public interface IDataDictionary
    {
        T SafeGet<T>(string name);
    }

    /// <summary>
    /// Named values; it starts with the platform's own entries. The licence table holds no
    /// licence.
    /// </summary>
    public class DataDictionary : IDataDictionary
    {
        private readonly Dictionary<string, object> m_items = new Dictionary<string, object>();

        public DataDictionary()
        {
            Add("DataSource", new EnumParameter(DataSourceSoapp.LiveRF));
            Hashtable platformDatabase = new Hashtable();
            platformDatabase["ISDBTmmLicense"] = false;
            Add("PlatformDatabase", platformDatabase);
        }

        public void Add(string name, object value)
        {
            m_items.Add(name, value);
        }

        /// <summary>
        /// The named value, or the type's default where there is none of that type.
        /// </summary>
        public T SafeGet<T>(string name)
        {
            object value;
            return m_items.TryGetValue(name, out value) && value is T ? (T)value : default(T);
        }
    }

    public interface IMeasurement
    {
        string Name { get; }
    }

    /// <summary>
    /// One of the instrument's measurements: a name, and nothing computed.
    /// </summary>
    public class Measurement : IMeasurement
    {
        public Measurement(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface IApplication
    {
        string Name { get; set; }

        IDataDictionary DataDictionary { get; }

        IMeasurement CurrentMeasurement { get; set; }

        IMeasurement GetMeasurement(string name);
    }

    public interface IMessageService
    {
        void PostErrorMsg(ScpiStatusNumber number, string text);
    }

    public interface ISaveRecallService
    {
    }

    public static class InstrumentServiceProvider
    {
        private static readonly Dictionary<Type, object> s_services = new Dictionary<Type, object>();

        public static T GetService<T>()
        {
            object service;
            return s_services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
        }

        /// <summary>
        /// Registers a service; the platform does it at start.
        /// </summary>
        internal static void AddService<T>(T service)
        {
            s_services[typeof(T)] = service;
        }
    }
}
