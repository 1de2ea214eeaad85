// Stand-in for the analyzer platform (see README): its own Input/Output, data source, recall,
// export and import panels, and the message text they post.
using System;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;
using Keysight.SA.Data;

namespace Agilent.SA.Application.Controls
{
    /// <summary>
    /// The Input/Output panel: its Data Source key stays hidden until a mode shows it.
    /// </summary>
    public class IOPanelInfo : SoftPanelInfo
    {
        public IOPanelInfo(IDataDictionary data) : base(data)
        {
            IBranchSoftKeyInfo dataSource = SoftKeyInfoFactory.CreateInstance<IBranchSoftKeyInfo>(null);
            dataSource.Name = "_dataSourceBtn";
            dataSource.LabelText1 = "Data Source";
            dataSource.Visible = false;
            Add(dataSource);
            Title = "Input/Output";
        }

        public ISoftKeyInfo GetSoftKeyInfo(string name)
        {
            return Keys.Find(key => key.Name == name);
        }
    }

    /// <summary>
    /// Chooses "DataSource". The stand-in holds no measurement data to copy, so its Current Meas
    /// to Capture Buffer key is greyed.
    /// </summary>
    public class DataSourcePanel : SoftPanelInfo
    {
        public DataSourcePanel(IApplication application, IDataDictionary data) : base(data)
        {
            InputsButton = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(null);
            InputsButton.LabelText1 = "Inputs";
            InputsButton.ButtonData = DataSourceSoapp.LiveRF;
            CaptureBufferButton = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(null);
            CaptureBufferButton.LabelText1 = "Capture Buffer";
            CaptureBufferButton.ButtonData = DataSourceSoapp.CaptureBuffer;
            CurrentMeasToCaptureBufferButton = SoftKeyInfoFactory.CreateInstance<IBranchSoftKeyInfo>(null);
            CurrentMeasToCaptureBufferButton.LabelText1 = "Current Meas to Capture Buffer";
            CurrentMeasToCaptureBufferButton.Enabled = false;
            OneOfNInfoList list = new OneOfNInfoList(InputsButton, CaptureBufferButton);
            list.BindParameter = data.SafeGet<IEnumParameter>("DataSource");
            OneOfNInfoListCollection.Add(list);
            Add(InputsButton);
            Add(CaptureBufferButton);
            Add(CurrentMeasToCaptureBufferButton);
            Title = "Data Source";
        }

        public IOneOfNSelectionSoftKeyInfo InputsButton { get; private set; }
        public IOneOfNSelectionSoftKeyInfo CaptureBufferButton { get; private set; }
        public IBranchSoftKeyInfo CurrentMeasToCaptureBufferButton { get; private set; }
    }

    /// <summary>
    /// Recall: its import key opens the import panel registered for the running application.
    /// The stand-in keeps no states or traces, so those keys are greyed.
    /// </summary>
    public class RecallPanel : SoftPanelInfo
    {
        public RecallPanel() : base(null)
        {
            StateButton = SoftKeyInfoFactory.CreateInstance<IBranchSoftKeyInfo>(null);
            StateButton.LabelText1 = "State";
            StateButton.SupplementalText = "From File";
            StateButton.Enabled = false;
            TraceUpdateButton = SoftKeyInfoFactory.CreateInstance<IBranchSoftKeyInfo>(null);
            TraceUpdateButton.LabelText1 = "Trace Update";
            TraceUpdateButton.Enabled = false;
            IBranchSoftKeyInfo import = SoftKeyInfoFactory.CreateInstance<IBranchSoftKeyInfo>(null);
            import.LabelText1 = "Data (Import)";
            import.Click += delegate
            {
                ISaveRecallUI saveRecall = (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();
                PanelBase.SetContext(new SoftPanelActivationInfo(saveRecall.GetPanel(SaveRecallPanelType.Import, PanelBase.RunningApp.Name)));
            };
            Add(StateButton);
            Add(TraceUpdateButton);
            Add(import);
            Title = "Recall";
        }

        public IBranchSoftKeyInfo StateButton { get; private set; }
        public IBranchSoftKeyInfo TraceUpdateButton { get; private set; }
    }

    /// <summary>
    /// The keys of the export and import panels: a one-of-N choice of what to export or import.
    /// </summary>
    public class DigitalVideoCommonDataPanel : SoftPanelInfo
    {
        private enum DataKind { AmplitudeCorrections, CaptureBuffer, ChannelPlan }

        protected DigitalVideoCommonDataPanel(IDataDictionary data, string title) : base(data)
        {
            AmpCorSelectBtn = CreateKey("Amplitude Corrections", DataKind.AmplitudeCorrections);
            CaptureBufferBtn = CreateKey("Capture Buffer", DataKind.CaptureBuffer);
            ChanPlanBtn = CreateKey("Channel Plan", DataKind.ChannelPlan);
            OneOfNInfoList list = new OneOfNInfoList(AmpCorSelectBtn, CaptureBufferBtn, ChanPlanBtn);
            list.BindParameter = new EnumParameter(DataKind.AmplitudeCorrections);
            OneOfNInfoListCollection.Add(list);
            Title = title;
        }

        public IOneOfNSelectionSoftKeyInfo AmpCorSelectBtn { get; private set; }
        public IOneOfNSelectionSoftKeyInfo CaptureBufferBtn { get; private set; }
        public IOneOfNSelectionSoftKeyInfo ChanPlanBtn { get; private set; }

        private IOneOfNSelectionSoftKeyInfo CreateKey(string label, DataKind kind)
        {
            IOneOfNSelectionSoftKeyInfo key = SoftKeyInfoFactory.CreateInstance<IOneOfNSelectionSoftKeyInfo>(null);
            key.LabelText1 = label;
            key.ButtonData = kind;
            Add(key);
            return key;
        }
    }

    public class DigitalVideoCommonExportPanel : DigitalVideoCommonDataPanel
    {
        public DigitalVideoCommonExportPanel(IDataDictionary data, IApplication application) : base(data, "Export Data")
        {
        }

        public int MeasResultHelpMapID { get; set; }
    }

    public class DigitalVideoCommonImportPanel : DigitalVideoCommonDataPanel
    {
        public DigitalVideoCommonImportPanel(IDataDictionary data, IApplication application) : base(data, "Import Data")
        {
        }
    }
}

namespace Agilent.SA.Application.ResourceCatalog.files.Common
{
    public static class CommonResources
    {
        public const string Ex221 = "Settings conflict";
    }
}
