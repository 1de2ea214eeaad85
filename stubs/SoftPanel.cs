// Stand-in for the analyzer platform (see README): the soft key column, with its back stack, and
// the active function line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.SA.Application;

namespace Agilent.SA.AppCommon
{
    public static class SoftPanelContainer
    {
        public delegate void CreatePanelInfoEventHandler(object sender, PanelInfoCreatedEventArgs ea);
    }

    /// <summary>
    /// The active function of a key: where the active function line writes what is typed.
    /// </summary>
    public class ActiveFunctionButton
    {
        internal ActiveFunctionButton(IActiveFunctionSoftKeyInfo key)
        {
            Key = key;
        }

        internal IActiveFunctionSoftKeyInfo Key { get; private set; }
    }

    public class SoftPanel : FlowLayoutPanel
    {
        private static readonly Font s_titleFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        private readonly Stack<SoftPanelInfo> m_back = new Stack<SoftPanelInfo>();
        private readonly Label m_activeLabel = new Label { Dock = DockStyle.Left, Width = 300 };
        private readonly TextBox m_entry = new TextBox { Dock = DockStyle.Left, Width = 120 };
        private SoftPanelInfo m_current;
        private ActiveFunctionButton m_active;
        private List<Control> m_removed = new List<Control>();

        public SoftPanel()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            Width = 170;
            EnterButton = new Button { Text = "Enter", Dock = DockStyle.Left };
            EnterButton.Click += OnEnter;
            ActiveFunctionLine = new Panel { Height = 28 };
            ActiveFunctionLine.Controls.AddRange(new Control[] { EnterButton, m_entry, m_activeLabel });
        }

        public ActiveFunctionButton CurrentActiveFunction
        {
            get { return m_active; }
            set
            {
                m_active = value;
                Redraw();
            }
        }

        /// <summary>
        /// The active function's label and value, a box for a whole number, and Enter.
        /// </summary>
        internal Panel ActiveFunctionLine { get; private set; }

        internal Button EnterButton { get; private set; }

        /// <summary>
        /// Leaves the panels shown, as a hardkey does.
        /// </summary>
        internal void Reset()
        {
            if (m_current != null)
            {
                m_current.Connect(false);
            }

            m_current = null;
            m_back.Clear();
        }

        internal void Show(SoftPanelInfo panel)
        {
            if (m_current != null)
            {
                m_current.Connect(false);
                m_back.Push(m_current);
            }

            Display(panel);
        }

        internal void Back()
        {
            if (m_back.Count > 0)
            {
                m_current.Connect(false);
                Display(m_back.Pop());
            }
        }

        private void Display(SoftPanelInfo panel)
        {
            m_current = panel;
            panel.SoftPanel = this;
            panel.Connect(true);
            m_active = panel.ActiveFunction == null ? null : (ActiveFunctionButton)panel.ActiveFunction.SoftKey;
            panel.ActiveContext?.Invoke(panel, EventArgs.Empty);
            Redraw();
        }

        private void Press(SoftKeyInfo key)
        {
            if (key.Greyed)
            {
                key.PressDisabled();
            }
            else
            {
                OneOfNInfoList list = ListOf(key);
                if (list != null)
                {
                    list.BindParameter.Value = key.ButtonData;
                }

                key.Press();
                if (key.SoftKey != null)
                {
                    m_active = (ActiveFunctionButton)key.SoftKey;
                }

                if (key.BranchContext != null)
                {
                    PanelBase.SetContext(key.BranchContext);
                }
            }

            Redraw();
        }

        private void OnEnter(object sender, EventArgs e)
        {
            int value;
            if (m_active != null && int.TryParse(m_entry.Text, out value))
            {
                m_active.Key.SelectedDataParameter.Value = value;
            }

            m_entry.Clear();
            Redraw();
        }

        /// <summary>
        /// Draws the title, the visible keys in Position order (greyed where disabled, "* " where
        /// selected), Back while there is a panel to return to, and the active function line.
        /// </summary>
        private void Redraw()
        {
            SuspendLayout();
            foreach (Control old in m_removed)
            {
                old.Dispose();
            }

            // The key pressed is still in its Click handler: it is disposed on the next redraw.
            m_removed = new List<Control>();
            foreach (Control old in Controls)
            {
                m_removed.Add(old);
            }

            Controls.Clear();

            if (m_current != null)
            {
                Controls.Add(new Label { Text = m_current.Title, Width = 160, Font = s_titleFont });
                List<ISoftKeyInfo> keys = new List<ISoftKeyInfo>(m_current.Keys);
                keys.Sort((a, b) => a.Position.CompareTo(b.Position));
                foreach (SoftKeyInfo key in keys)
                {
                    if (key.Visible)
                    {
                        SoftKeyInfo pressed = key;
                        Button button = new Button { Text = (IsSelected(key) ? "* " : "") + key.Text, Width = 160, Height = 52, Tag = key };
                        button.ForeColor = key.Greyed ? SystemColors.GrayText : SystemColors.ControlText;
                        button.Click += delegate { Press(pressed); };
                        Controls.Add(button);
                    }
                }

                if (m_back.Count > 0)
                {
                    Button back = new Button { Text = "Back", Width = 160 };
                    back.Click += delegate { Back(); };
                    Controls.Add(back);
                }
            }

            m_activeLabel.Text = m_active == null ? "" : (m_active.Key.LabelText1 + " " + m_active.Key.LabelText2).Trim() + ": " + m_active.Key.SelectedDataParameter.Value;
            ResumeLayout();
        }

        private bool IsSelected(SoftKeyInfo key)
        {
            OneOfNInfoList list = ListOf(key);
            return list != null && key.SelectedKeyState && Equals(list.BindParameter.Value, key.ButtonData);
        }

        /// <summary>
        /// The shown panel's one-of-N list that holds the key, or null.
        /// </summary>
        private OneOfNInfoList ListOf(SoftKeyInfo key)
        {
            return m_current.OneOfNInfoListCollection.Find(list => Array.IndexOf(list.Keys, key) >= 0);
        }
    }
}
