using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT.Acpr
{
    /// <summary>
    /// View of the ISDB-T adjacent channel power measurement (ACP).
    /// </summary>
    public class ISDBTAcprViewContainer : MeasurementViewContainer
    {
        public ISDBTAcprViewContainer(IMeasurement measurement)
            : base(measurement)
        {
        }
    }
}
