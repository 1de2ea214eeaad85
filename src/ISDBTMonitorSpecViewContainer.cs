using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT.MonitorSpectrum
{
    /// <summary>
    /// View of the ISDB-T monitor spectrum measurement (SPEC).
    /// </summary>
    public class ISDBTMonitorSpecViewContainer : MeasurementViewContainer
    {
        public ISDBTMonitorSpecViewContainer(IMeasurement measurement)
            : base(measurement)
        {
        }
    }
}
