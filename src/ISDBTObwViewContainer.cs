using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT.OccupiedBW
{
    /// <summary>
    /// View of the ISDB-T occupied bandwidth measurement (OBW).
    /// </summary>
    public class ISDBTObwViewContainer : MeasurementViewContainer
    {
        public ISDBTObwViewContainer(IMeasurement measurement)
            : base(measurement)
        {
        }
    }
}
