using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT
{
    /// <summary>
    /// The ISDB-T export panel, registered with the platform's save/recall service.
    /// </summary>
    public class ISDBExportPanel : DigitalVideoCommonExportPanel
    {
        public ISDBExportPanel(IDataDictionary data, IApplication application)
            : base(data, application)
        {
        }
    }
}
