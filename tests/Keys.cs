using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.SA.ISDBT;
using Agilent.SA.InstInterfaces;
using Keysight.SA.Data;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ISDBT.Tests
{
    /// <summary>
    /// Starts the ISDB-T window as DoMain does and presses its hardkeys and soft keys.
    /// </summary>
    internal sealed class Keys : System.IDisposable
    {
        public readonly ISDBTMainForm Form = new ISDBTMainForm();

        public Keys()
        {
            Form.Show();
        }

        public ISDBTAppDisplay View
        {
            get { return All(Form).OfType<ISDBTAppDisplay>().Single(); }
        }

        public IDataDictionary Data
        {
            get { return View.DataDictionary; }
        }

        public object Value(string name)
        {
            return Data.SafeGet<Keysight.SA.Data.IDataObject>(name).Value;
        }

        /// <summary>
        /// The soft key column's title, then each key's text.
        /// </summary>
        public string[] Column
        {
            get { return All(Form).OfType<Agilent.SA.AppCommon.SoftPanel>().Single().Controls.Cast<Control>().Select(c => c.Text).ToArray(); }
        }

        public string Status
        {
            get { return All(Form).Single(c => c.Name == "StatusLine").Text; }
        }

        /// <summary>
        /// The soft key whose label (its first line, without the selection mark) is the one given.
        /// </summary>
        public Button Key(string label)
        {
            return All(Form).OfType<Button>().Single(b => b.Parent is Agilent.SA.AppCommon.SoftPanel
                && b.Text.Split('\n')[0].TrimStart('*', ' ') == label);
        }

        public bool Greyed(string label)
        {
            return Key(label).ForeColor == SystemColors.GrayText;
        }

        /// <summary>
        /// Presses the hardkeys and soft keys named, in order.
        /// </summary>
        public Keys Press(params string[] labels)
        {
            foreach (string label in labels)
            {
                Button hardkey = Form.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == label);
                (hardkey ?? Key(label)).PerformClick();
            }

            return this;
        }

        /// <summary>
        /// Types a whole number on the active function line and presses Enter.
        /// </summary>
        public Keys Type(string number)
        {
            All(Form).OfType<TextBox>().Single().Text = number;
            Form.AcceptButton.PerformClick();
            return this;
        }

        public string ActiveFunction
        {
            get { return All(Form).OfType<TextBox>().Single().Parent.Controls.OfType<Label>().Single().Text; }
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                {
                    yield return grandchild;
                }
            }
        }
    }
}
