using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT.Waveform
{
    /// <summary>
    /// View of the ISDB-T waveform measurement (WAV).
    /// </summary>
    public class ISDBTWaveformViewContainer : MeasurementViewContainer
    {
        public ISDBTWaveformViewContainer(IMeasurement measurement)
            : base(measurement)
        {
        }
    }
}
