using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.ISDBT
{
    /// <summary>
    /// The ISDB-T import panel, registered with the platform's save/recall service.
    /// </summary>
    public class ISDBImportPanel : DigitalVideoCommonImportPanel
    {
        public ISDBImportPanel(IDataDictionary data, IApplication application)
            : base(data, application)
        {
        }
    }
}
