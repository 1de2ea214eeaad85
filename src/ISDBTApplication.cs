using System;
using System.Collections.Generic;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;

namespace Agilent.SA.ISDBT
{
    /// <summary>
    /// The ISDB-T application: the mode parameters and the measurements that ISDBTAppDisplay
    /// builds views for.
    /// </summary>
    public class ISDBTApplication : IApplication
    {
        #region Fields

        private readonly DataDictionary m_data = new DataDictionary();
        private readonly List<IMeasurement> m_measurements = new List<IMeasurement>();

        #endregion

        #region Construction

        /// <summary>
        /// Adds the mode parameters to the platform's data dictionary; the first measurement is
        /// the current one.
        /// </summary>
        public ISDBTApplication()
        {
            ISDBTModeParamStateFactory.CreateParameters(m_data);
            foreach (string name in new string[] { "ACP", "PST", "CHP", "OBW", "WAV", "SEM", "EVM", "SPEC" })
            {
                m_measurements.Add(new Measurement(name));
            }

            CurrentMeasurement = m_measurements[0];
        }

        #endregion

        #region IApplication

        /// <summary>
        /// The name the application is started under.
        /// </summary>
        public string Name { get; set; }

        public IDataDictionary DataDictionary
        {
            get { return m_data; }
        }

        public IMeasurement CurrentMeasurement { get; set; }

        /// <summary>
        /// The measurement of that name, or null.
        /// </summary>
        public IMeasurement GetMeasurement(string name)
        {
            return m_measurements.Find(measurement => measurement.Name == name);
        }

        #endregion
    }
}
