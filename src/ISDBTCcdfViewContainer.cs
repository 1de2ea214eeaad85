using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT.Ccdf
{
    /// <summary>
    /// View of the ISDB-T power statistics CCDF measurement (PST).
    /// </summary>
    public class ISDBTCcdfViewContainer : MeasurementViewContainer
    {
        public ISDBTCcdfViewContainer(IMeasurement measurement)
            : base(measurement)
        {
        }
    }
}
