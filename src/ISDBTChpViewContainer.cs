using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT.ChannelPower
{
    /// <summary>
    /// View of the ISDB-T channel power measurement (CHP).
    /// </summary>
    public class ISDBTChpViewContainer : MeasurementViewContainer
    {
        public ISDBTChpViewContainer(IMeasurement measurement)
            : base(measurement)
        {
        }
    }
}
