// Stand-in for the analyzer platform (see README): soft panels, their activation, and the
// save/recall registry.
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.SA.AppCommon;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    /// <summary>
    /// Where a press or a hardkey goes: a panel, a panel type, or back.
    /// </summary>
    public class SoftPanelActivationInfo
    {
        public SoftPanelActivationInfo(Type panelType)
        {
            PanelType = panelType;
        }

        public SoftPanelActivationInfo(SoftPanelInfo panel)
        {
            Panel = panel;
        }

        internal Type PanelType { get; private set; }

        internal SoftPanelInfo Panel { get; private set; }
    }

    public class SoftPanelInfo
    {
        public static readonly SoftPanelActivationInfo ReturnToPrevious = new SoftPanelActivationInfo((Type)null);

        /// <summary>
        /// Raised each time the panel is shown, a return included.
        /// </summary>
        public EventHandler ActiveContext;

        protected IDataDictionary _dataDictionary;

        public SoftPanelInfo(IDataDictionary data)
        {
            _dataDictionary = data;
            Keys = new List<ISoftKeyInfo>();
            OneOfNInfoListCollection = new List<OneOfNInfoList>();
        }

        public string Name { get; set; }
        public string Title { get; set; }
        public int HelpContext { get; set; }
        public bool SkipLogging { get; set; }
        public IActiveFunctionSoftKeyInfo ActiveFunction { get; set; }
        public List<OneOfNInfoList> OneOfNInfoListCollection { get; private set; }
        public SoftPanel SoftPanel { get; internal set; }
        internal List<ISoftKeyInfo> Keys { get; private set; }

        public void Add(ISoftKeyInfo key)
        {
            Keys.Add(key);
        }

        public void Previous()
        {
            PanelBase.SetContext(ReturnToPrevious);
        }

        internal void Connect(bool connect)
        {
            if (connect)
            {
                ConnectEvents();
            }
            else
            {
                DisconnectEvents();
            }
        }

        protected virtual void ConnectEvents()
        {
        }

        protected virtual void DisconnectEvents()
        {
        }
    }

    public class ModeSetupPanelBaseInfo : SoftPanelInfo
    {
        public ModeSetupPanelBaseInfo(IDataDictionary data, object owner, bool flag) : base(data)
        {
            InitializeComponent();
        }

        protected virtual void InitializeComponent()
        {
        }
    }

    public class PanelInfoCreatedEventArgs : EventArgs
    {
        public PanelInfoCreatedEventArgs(SoftPanelInfo panel)
        {
            SoftPanelInfo = panel;
        }

        public SoftPanelInfo SoftPanelInfo { get; private set; }
    }

    public static class PanelBase
    {
        /// <summary>
        /// The panels the platform keeps, by type; others are made anew each time.
        /// </summary>
        public static readonly Hashtable AppPanelProvider = new Hashtable();

        internal static SoftPanel Column;
        internal static IApplication RunningApp;

        public static event SoftPanelContainer.CreatePanelInfoEventHandler PanelInfoCreated;

        public static void SetContext(SoftPanelActivationInfo activation)
        {
            if (activation == SoftPanelInfo.ReturnToPrevious)
            {
                Column.Back();
                return;
            }

            SoftPanelInfo panel = activation.Panel ?? AppPanelProvider[activation.PanelType] as SoftPanelInfo;
            if (panel == null)
            {
                panel = (SoftPanelInfo)Activator.CreateInstance(activation.PanelType, RunningApp.DataDictionary);
                PanelInfoCreated?.Invoke(null, new PanelInfoCreatedEventArgs(panel));
            }

            Column.Show(panel);
        }
    }

    public enum SaveRecallPanelType { Export, Import }

    public interface ISaveRecallUI
    {
        void Register(SaveRecallPanelType type, string applicationName, SoftPanelInfo panel);

        SoftPanelInfo GetPanel(SaveRecallPanelType type, string applicationName);
    }

    /// <summary>
    /// Keeps the export and import panels by type and application name.
    /// </summary>
    internal class SaveRecallService : ISaveRecallService, ISaveRecallUI
    {
        private readonly Dictionary<string, SoftPanelInfo> m_panels = new Dictionary<string, SoftPanelInfo>();

        public void Register(SaveRecallPanelType type, string applicationName, SoftPanelInfo panel)
        {
            m_panels[type + "/" + applicationName] = panel;
        }

        public SoftPanelInfo GetPanel(SaveRecallPanelType type, string applicationName)
        {
            SoftPanelInfo panel;
            return m_panels.TryGetValue(type + "/" + applicationName, out panel) ? panel : null;
        }
    }
}
