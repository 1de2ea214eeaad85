// Stand-in for the analyzer platform (see README): the platform's shared enums.
namespace Agilent.SA.Types
{
    public enum MeasMode
    {
        MonitorSpectrum
    }

    public enum ScpiStatusNumber
    {
        SettingsConflict = -221
    }

    public enum DataSourceSoapp
    {
        LiveRF,
        CaptureBuffer
    }
}
