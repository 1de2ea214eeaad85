// Stand-in for the analyzer platform (see README): the program start and the window, with the
// application view, the soft key column, the hardkeys, the status line and the active function
// line.
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.SA.AppCommon;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Types;

namespace Agilent.Sa.SystemBase
{
    public class ApplicationMainBase
    {
        protected static void DoMain<TMain, TForm>(string[] args) where TForm : Form, new()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new TForm());
        }
    }

    public class ApplicationFormBase : Form
    {
        protected IApplication _theApp;
        protected ApplicationView _theAppView;
        private readonly SoftPanel m_softPanel = new SoftPanel { Dock = DockStyle.Right };
        private readonly Label m_statusLine = new Label { Name = "StatusLine", Dock = DockStyle.Bottom, Height = 22 };

        public ApplicationFormBase()
        {
            ClientSize = new Size(960, 640);
            FlowLayoutPanel hardkeys = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            AddHardkey(hardkeys, "Mode Setup", delegate { _theAppView.ModeSetup(); });
            AddHardkey(hardkeys, "Input/Output", delegate { PanelBase.SetContext(new SoftPanelActivationInfo(typeof(IOPanelInfo))); });
            AddHardkey(hardkeys, "Save", delegate { PanelBase.SetContext(new SoftPanelActivationInfo(SaveRecall.GetPanel(SaveRecallPanelType.Export, _theApp.Name))); });
            AddHardkey(hardkeys, "Recall", delegate { PanelBase.SetContext(new SoftPanelActivationInfo(typeof(RecallPanel))); });
            m_softPanel.ActiveFunctionLine.Dock = DockStyle.Bottom;
            AcceptButton = m_softPanel.EnterButton;
            Controls.AddRange(new Control[] { m_softPanel, m_softPanel.ActiveFunctionLine, m_statusLine, hardkeys });
        }

        private static ISaveRecallUI SaveRecall
        {
            get { return (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>(); }
        }

        /// <summary>
        /// Registers the platform's services and recall panel, creates the application under the
        /// name given, and shows the view that CreateView builds.
        /// </summary>
        protected void Start<TApp>(string name) where TApp : IApplication, new()
        {
            InstrumentServiceProvider.AddService<IMessageService>(new MessageService(m_statusLine));
            InstrumentServiceProvider.AddService<ISaveRecallService>(new SaveRecallService());
            PanelBase.AppPanelProvider[typeof(RecallPanel)] = new RecallPanel();
            PanelBase.Column = m_softPanel;
            _theApp = new TApp();
            _theApp.Name = name;
            PanelBase.RunningApp = _theApp;
            CreateView();
            _theAppView.Dock = DockStyle.Fill;
            Controls.Add(_theAppView);
            _theAppView.BringToFront();
        }

        protected virtual void CreateView()
        {
        }

        private void AddHardkey(Control row, string text, EventHandler press)
        {
            Button hardkey = new Button { Text = text, Width = 110 };
            hardkey.Click += delegate { m_softPanel.Reset(); };
            hardkey.Click += press;
            row.Controls.Add(hardkey);
        }

        /// <summary>
        /// Shows a posted error on the status line as its number and text.
        /// </summary>
        private class MessageService : IMessageService
        {
            private readonly Label m_line;

            public MessageService(Label line)
            {
                m_line = line;
            }

            public void PostErrorMsg(ScpiStatusNumber number, string text)
            {
                m_line.Text = (int)number + ", " + text;
            }
        }
    }
}
