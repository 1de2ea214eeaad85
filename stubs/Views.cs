// Stand-in for the analyzer platform (see README): the application view, one page per
// measurement, and the measurement view that shows only its measurement's name.
using System;
using System.Windows.Forms;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    public interface IMeasurementViewContainer
    {
        IMeasurement Measurement { get; }
    }

    public class MeasurementViewContainer : UserControl, IMeasurementViewContainer
    {
        public MeasurementViewContainer(IMeasurement measurement)
        {
            Measurement = measurement;
            Controls.Add(new Label { Text = measurement.Name + ": no results (the platform stand-in computes nothing)", Dock = DockStyle.Fill });
        }

        public IMeasurement Measurement { get; private set; }
    }

    public class ApplicationView : UserControl
    {
        protected IApplication _application;
        protected Control _currentMeasView;
        private readonly TabControl m_pages = new TabControl { Dock = DockStyle.Fill };

        public ApplicationView()
        {
            Controls.Add(m_pages);
            m_pages.SelectedIndexChanged += OnPageChosen;
        }

        public ApplicationView(InstrumentStyle style, IApplication application) : this()
        {
            _application = application;
        }

        public IApplication Application
        {
            get { return _application; }
        }

        public IDataDictionary DataDictionary
        {
            get { return _application.DataDictionary; }
        }

        /// <summary>
        /// The page shown; setting it makes its measurement the application's current one.
        /// </summary>
        public IMeasurementViewContainer ActiveMeasurementView
        {
            get { return m_pages.SelectedTab == null ? null : (IMeasurementViewContainer)m_pages.SelectedTab.Controls[0]; }
            set
            {
                m_pages.SelectedTab = (TabPage)((Control)value).Parent;
                _application.CurrentMeasurement = value.Measurement;
            }
        }

        internal void ModeSetup()
        {
            ProcessModeSetup();
        }

        /// <summary>
        /// Adds a page with the view built from args, or from the measurement where args is null.
        /// </summary>
        protected void AddView(IMeasurement measurement, Type viewType, object[] args)
        {
            Control view = (Control)Activator.CreateInstance(viewType, args ?? new object[] { measurement });
            view.Dock = DockStyle.Fill;
            TabPage page = new TabPage(measurement.Name);
            page.Controls.Add(view);
            m_pages.TabPages.Add(page);
            if (measurement == _application.CurrentMeasurement)
            {
                _currentMeasView = view;
            }
        }

        protected virtual void ProcessModeSetup()
        {
        }

        private void OnPageChosen(object sender, EventArgs e)
        {
            if (m_pages.SelectedTab != null)
            {
                _application.CurrentMeasurement = ActiveMeasurementView.Measurement;
            }
        }
    }
}
