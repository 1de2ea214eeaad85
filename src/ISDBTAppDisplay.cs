/*
 * Builds the instrument view for an ISDB-T application. On construction it registers export and
 * import panels with the save/recall service, attaches a view container for each measurement the
 * application provides, trims the recall panel, and creates a data source panel. It then listens
 * for soft panel creation so that the I/O panel's data source key shows the current source and
 * branches to that data source panel. Help context numbers are set last, which relies on all three
 * panel fields having been created by the earlier steps. While Channel Power is current, the
 * export and import panels put amplitude correction selection in its disabled state.
 */
using Agilent.SA.ISDBT;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.Application.ResourceCatalog;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Agilent.SA.Types;
using Keysight.SA.Data;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.SA.ISDBT
{
    public class ISDBTAppDisplay : ApplicationView
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created in AddSaveRecallStuff and InitializeDataSource; SetupHelpId and SetupIOPanelInfo
        /// dereference these fields, so they must be created before either runs.
        /// </summary>
        private ISDBExportPanel m_exportPanel;
        private ISDBImportPanel m_importPanel;
        private DataSourcePanel m_dataSourcePanel;

        /// <summary>
        /// Only the designer container is built here; no panels, views or event handlers are set
        /// up, so the panel fields stay null.
        /// </summary>
        public ISDBTAppDisplay()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public ISDBTAppDisplay(InstrumentStyle theStyle, IApplication theApp) : base(theStyle, theApp)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The save/recall and data source panels must exist before SetupHelpId at the end
            // assigns their help contexts.
            AddSaveRecallStuff();
            CreateMeasurementDisplay();
            InitializeRecallSoftPanel();
            InitializeDataSource(theApp);

            // Attached after InitializeDataSource, so any I/O panel created from now on can branch
            // to an existing data source panel.
            PanelBase.PanelInfoCreated += new Agilent.SA.AppCommon.SoftPanelContainer.CreatePanelInfoEventHandler(OnPanelCreated);
            SetupHelpId();
        }

        private void AddSaveRecallStuff()
        {
            // A direct cast, so an InvalidCastException is thrown if the service object does not
            // also implement ISaveRecallUI.
            ISaveRecallUI saveRecallUI = (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();
            m_exportPanel = new ISDBExportPanel(this.DataDictionary, this.Application);
            // Registered under the application's name, so the save/recall UI associates this panel
            // with this application.
            saveRecallUI.Register(SaveRecallPanelType.Export, _application.Name, m_exportPanel);

            m_importPanel = new ISDBImportPanel(this.DataDictionary, this.Application);
            saveRecallUI.Register(SaveRecallPanelType.Import, _application.Name, m_importPanel);

            // These handlers run each time a panel becomes the active context and adjust its
            // amplitude correction key.
            m_exportPanel.ActiveContext += OnExportPanelActiveContext;
            m_importPanel.ActiveContext += OnImportPanelActiveContext;
        }

        private void InitializeDataSource(IApplication theApp)
        {
            m_dataSourcePanel = new DataSourcePanel(theApp, this.DataDictionary);
        }

        //Create Measurements and add to the View Collection/////////////////////
        private void CreateMeasurementDisplay()
        {
            // Each measurement is looked up by its short name; a name that returns null is
            // skipped, so only the provided measurements get a view.
            if (this.Application != null)
            {
                //Add ACPR-----------------------------------------------------
                //
                IMeasurement theMeas = Application.GetMeasurement("ACP");
                if (theMeas != null)
                {
                    AddView(theMeas, typeof(Acpr.ISDBTAcprViewContainer), null);
                }

                theMeas = Application.GetMeasurement("PST");
                if (theMeas != null)
                {
                    AddView(theMeas, typeof(Ccdf.ISDBTCcdfViewContainer), null);
                }

                theMeas = Application.GetMeasurement("CHP");
                if (theMeas != null)
                {
                    AddView(theMeas, typeof(ChannelPower.ISDBTChpViewContainer), null);
                }

                theMeas = Application.GetMeasurement("OBW");
                if (theMeas != null)
                {
                    AddView(theMeas, typeof(OccupiedBW.ISDBTObwViewContainer), null);
                }

                theMeas = Application.GetMeasurement("WAV");
                if (theMeas != null)
                {
                    AddView(theMeas, typeof(Waveform.ISDBTWaveformViewContainer), null);
                }

                theMeas = Application.GetMeasurement("SEM");
                if (theMeas != null)
                {
                    // SEM is the only view given constructor arguments (the measurement, this view
                    // and MeasMode.MonitorSpectrum); the other views get null.
                    AddView(theMeas, typeof(Sem.ISDBTSemViewContainer), new object[] { theMeas, this, MeasMode.MonitorSpectrum});
                }

                theMeas = Application.GetMeasurement("EVM");
                if (theMeas != null)
                {
                    AddView(theMeas, typeof(ISDBTEvmMeasurement.ISDBTEvmViewContainer), null);
                }

                theMeas = Application.GetMeasurement("SPEC");
                if (theMeas != null)
                {
                    AddView(theMeas, typeof(MonitorSpectrum.ISDBTMonitorSpecViewContainer), null);
                }

                // The active measurement view is set only when the base holds a current view;
                // otherwise it is left as it was.
                if (_currentMeasView != null)
                {
                    ActiveMeasurementView = (IMeasurementViewContainer)_currentMeasView;
                }
            }
        }

        protected override void ProcessModeSetup()
        {
            PanelBase.SetContext(new SoftPanelActivationInfo(typeof(ModeSetupPanelInfo)));
        }

        private void InitializeRecallSoftPanel()
        {
            // The as-cast yields null when the provider has no RecallPanel, and then the recall
            // panel is left untouched.
            RecallPanel recallPanel = PanelBase.AppPanelProvider[typeof(RecallPanel)] as RecallPanel;
            if (recallPanel != null)
            {
                recallPanel.TraceUpdateButton.Visible = false;
                recallPanel.StateButton.SupplementalText = "";
            }
        }

        private void OnPanelCreated(object sender, PanelInfoCreatedEventArgs ea)
        {
            // Null arguments and any panel info other than IOPanelInfo are ignored.
            if (ea == null)
            {
                return;
            }

            IOPanelInfo panelInfo = ea.SoftPanelInfo as IOPanelInfo;
            if (panelInfo != null)
            {
                SetupIOPanelInfo(panelInfo);
            }
        }

        private void SetupIOPanelInfo(IOPanelInfo info)
        {
            // If the I/O panel has no branch key with this name, nothing is changed.
            IBranchSoftKeyInfo dataSourceBtn = info.GetSoftKeyInfo("_dataSourceBtn") as IBranchSoftKeyInfo;

            if (dataSourceBtn != null)
            {
                IEnumParameter dataSource = DataDictionary.SafeGet<IEnumParameter>("DataSource");
                // LiveRF shows "Inputs"; every other data source value shows "Capture Buffer".
                if ((DataSourceSoapp)dataSource.Value == DataSourceSoapp.LiveRF)
                {
                    dataSourceBtn.SupplementalText = "Inputs";
                }
                else
                {
                    dataSourceBtn.SupplementalText = "Capture Buffer";
                }

                dataSourceBtn.Visible = true;
                // Pressing the key opens the data source panel created in InitializeDataSource.
                dataSourceBtn.BranchContext = new SoftPanelActivationInfo(m_dataSourcePanel);
            }
        }

        private void OnExportPanelActiveContext(object sender, EventArgs e)
        {
            DigitalVideoCommonExportPanel panel = sender as DigitalVideoCommonExportPanel;
            // The current measurement is compared by reference with the object GetMeasurement
            // returns for Channel Power; for any other measurement the key is not touched here.
            if (Application.CurrentMeasurement == Application.GetMeasurement("CHP"))
            {
                // These three settings put the amplitude correction key in its disabled state; the
                // handler attached below posts the conflict message when it is clicked in that
                // state.
                panel.AmpCorSelectBtn.UserEnabled = true;
                panel.AmpCorSelectBtn.Enabled = false;
                panel.AmpCorSelectBtn.KeyState = SoftKeyStates.Disabled;
                // The panel becomes the active context again and again, so the handler is taken
                // off before it is attached and a click posts the message once.
                panel.AmpCorSelectBtn.DisabledClick -= new EventHandler(OnCorrDisabledClick);
                panel.AmpCorSelectBtn.DisabledClick += new EventHandler(OnCorrDisabledClick);
            }
        }

        private void OnImportPanelActiveContext(object sender, EventArgs e)
        {
            DigitalVideoCommonImportPanel panel = sender as DigitalVideoCommonImportPanel;
            if (Application.CurrentMeasurement == Application.GetMeasurement("CHP"))
            {
                panel.AmpCorSelectBtn.UserEnabled = true;
                panel.AmpCorSelectBtn.Enabled = false;
                panel.AmpCorSelectBtn.KeyState = SoftKeyStates.Disabled;
                panel.AmpCorSelectBtn.DisabledClick -= new EventHandler(OnCorrDisabledClick);
                panel.AmpCorSelectBtn.DisabledClick += new EventHandler(OnCorrDisabledClick);
                // Unlike the export panel, the import panel also clears the key's selected state.
                panel.AmpCorSelectBtn.SelectedKeyState = false;
            }
        }

        private void OnCorrDisabledClick(object sender, EventArgs e)
        {
            IMessageService messageService = InstrumentServiceProvider.GetService<IMessageService>();
            // Posted as a settings conflict error, using the text from the common resource
            // catalog.
            messageService.PostErrorMsg(ScpiStatusNumber.SettingsConflict, Agilent.SA.Application.ResourceCatalog.files.Common.CommonResources.Ex221);
        }

        private void SetupHelpId()
        {
            // The capture buffer and channel plan keys get separate help IDs for export and
            // import; the export panel's measurement result help is set through
            // MeasResultHelpMapID.
            m_exportPanel.CaptureBufferBtn.HelpContext = 40269;
            m_importPanel.CaptureBufferBtn.HelpContext = 40270;
            m_exportPanel.MeasResultHelpMapID = 40268;
            m_exportPanel.ChanPlanBtn.HelpContext = 40290;
            m_importPanel.ChanPlanBtn.HelpContext = 40289;
            m_dataSourcePanel.HelpContext = 3095;
            m_dataSourcePanel.InputsButton.HelpContext = 3096;
            m_dataSourcePanel.CaptureBufferButton.HelpContext = 3097;
            m_dataSourcePanel.CurrentMeasToCaptureBufferButton.HelpContext = 3099;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)

        {
            // Only an explicit dispose releases the designer container; in both cases the base
            // class still disposes its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
