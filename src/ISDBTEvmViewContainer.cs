using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT.ISDBTEvmMeasurement
{
    /// <summary>
    /// View of the ISDB-T modulation accuracy measurement (EVM).
    /// </summary>
    public class ISDBTEvmViewContainer : MeasurementViewContainer
    {
        public ISDBTEvmViewContainer(IMeasurement measurement)
            : base(measurement)
        {
        }
    }
}
