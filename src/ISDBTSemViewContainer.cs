using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;

namespace Agilent.SA.ISDBT.Sem
{
    /// <summary>
    /// View of the ISDB-T spectrum emission mask measurement (SEM), built with its display and spectrum mode.
    /// </summary>
    public class ISDBTSemViewContainer : MeasurementViewContainer
    {
        private readonly ApplicationView m_display;
        private readonly MeasMode m_mode;

        public ISDBTSemViewContainer(IMeasurement measurement, ApplicationView display, MeasMode mode)
            : base(measurement)
        {
            m_display = display;
            m_mode = mode;
        }

        /// <summary>
        /// The application view the SEM view was built in.
        /// </summary>
        public ApplicationView Display
        {
            get { return m_display; }
        }

        /// <summary>
        /// The spectrum mode the SEM view was built for.
        /// </summary>
        public MeasMode Mode
        {
            get { return m_mode; }
        }
    }
}
