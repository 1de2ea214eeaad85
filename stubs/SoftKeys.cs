// Stand-in for the analyzer platform (see README): the soft key model that the panels are built
// from. One key class serves every key interface.
using System;
using System.Collections.Generic;
using Agilent.SA.AppCommon;
using Keysight.SA.Data;

namespace Agilent.SA.Application
{
    public enum OneOfNBranchStyle { Normal, Regular, SelectAndNext, ActiveFunction }

    public enum BranchStyle { Normal, State, Indirect }

    public enum ImmediateActionStyle { Normal, Regular, PushButton }

    public enum RotaryStyle { Dual }

    public enum ActiveFunctionStyle { Regular, ListSelect, StateAndActivation }

    public enum SoftKeyStates { Enabled, Disabled }

    public interface ISoftKeyInfo
    {
        string Name { get; set; }
        string LabelText1 { get; set; }
        string LabelText2 { get; set; }
        string SupplementalText { get; set; }
        Enum ButtonStyle { get; set; }
        int Position { get; set; }
        int HelpContext { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool UserEnabled { get; set; }
        SoftKeyStates KeyState { get; set; }
        bool SelectedKeyState { get; set; }

        event EventHandler Click;

        event EventHandler DisabledClick;
    }

    public interface IBranchInfo : ISoftKeyInfo
    {
        SoftPanelActivationInfo BranchContext { get; set; }
    }

    public interface IOneOfNSelectionInfo : ISoftKeyInfo
    {
        object ButtonData { get; set; }
    }

    public interface IBranchSoftKeyInfo : IBranchInfo
    {
        string IndirectText { get; set; }
    }

    public interface IOneOfNBranchSoftKeyInfo : IBranchInfo
    {
        IEnumParameter SelectedDataParameter { get; set; }
    }

    public interface IOneOfNSelectionSoftKeyInfo : IOneOfNSelectionInfo, IBranchInfo
    {
    }

    public interface IOneOfNSelectionBranchSoftKeyInfo : IOneOfNSelectionInfo, IBranchInfo
    {
    }

    public interface IRotarySoftKeyInfo : ISoftKeyInfo
    {
        IBooleanParameter SelectedBooleanParameter { get; set; }

        void AddElement(string text, object value);
    }

    public interface IActiveFunctionSoftKeyInfo : ISoftKeyInfo
    {
        IIntParameter SelectedDataParameter { get; set; }

        object SoftKey { get; }
    }

    public static class SoftKeyInfoFactory
    {
        /// <summary>
        /// A new key of the field's interface type.
        /// </summary>
        public static T CreateInstance<T>(T field) where T : class, ISoftKeyInfo
        {
            return (T)(object)new SoftKeyInfo(typeof(T) == typeof(IActiveFunctionSoftKeyInfo));
        }
    }

    /// <summary>
    /// Keys of which at most one shows selected: the one whose ButtonData is the bound value.
    /// </summary>
    public class OneOfNInfoList
    {
        public OneOfNInfoList(params IOneOfNSelectionInfo[] keys)
        {
            Keys = keys;
        }

        internal IOneOfNSelectionInfo[] Keys { get; private set; }

        public IEnumParameter BindParameter { get; set; }
    }

    internal class SoftKeyInfo : IBranchSoftKeyInfo, IOneOfNBranchSoftKeyInfo, IOneOfNSelectionSoftKeyInfo,
        IOneOfNSelectionBranchSoftKeyInfo, IRotarySoftKeyInfo, IActiveFunctionSoftKeyInfo
    {
        private readonly List<KeyValuePair<string, object>> m_elements = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// The parameter whose value the key shows (and a rotary key or active function writes).
        /// </summary>
        private IDataObject m_shown;

        public SoftKeyInfo(bool activeFunction)
        {
            Visible = true;
            Enabled = true;
            SelectedKeyState = true;
            if (activeFunction)
            {
                SoftKey = new ActiveFunctionButton(this);
            }
        }

        public event EventHandler Click;

        public event EventHandler DisabledClick;

        public string Name { get; set; }
        public string LabelText1 { get; set; }
        public string LabelText2 { get; set; }
        public string SupplementalText { get; set; }
        public string IndirectText { get; set; }
        public Enum ButtonStyle { get; set; }
        public int Position { get; set; }
        public int HelpContext { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool UserEnabled { get; set; }
        public SoftKeyStates KeyState { get; set; }
        public bool SelectedKeyState { get; set; }
        public SoftPanelActivationInfo BranchContext { get; set; }
        public object ButtonData { get; set; }
        public object SoftKey { get; private set; }

        IEnumParameter IOneOfNBranchSoftKeyInfo.SelectedDataParameter
        {
            get { return (IEnumParameter)m_shown; }
            set { m_shown = value; }
        }

        public IIntParameter SelectedDataParameter
        {
            get { return (IIntParameter)m_shown; }
            set { m_shown = value; }
        }

        public IBooleanParameter SelectedBooleanParameter
        {
            get { return (IBooleanParameter)m_shown; }
            set { m_shown = value; }
        }

        public void AddElement(string text, object value)
        {
            m_elements.Add(new KeyValuePair<string, object>(text, value));
        }

        internal bool Greyed
        {
            get { return !Enabled || KeyState == SoftKeyStates.Disabled; }
        }

        /// <summary>
        /// The labels, then what the key shows: a rotary key its elements with the current one in
        /// brackets, a branch key its indirect or supplemental text, else its parameter's value.
        /// </summary>
        internal string Text
        {
            get
            {
                string text = (LabelText1 + " " + LabelText2).Trim();
                string shown = IndirectText ?? SupplementalText ?? (m_shown == null ? null : m_shown.Value.ToString());
                if (m_elements.Count > 0)
                {
                    shown = string.Join(" ", m_elements.ConvertAll(e => Equals(e.Value, m_shown.Value) ? "[" + e.Key + "]" : e.Key));
                }

                return string.IsNullOrEmpty(shown) ? text : text + "\n" + shown;
            }
        }

        /// <summary>
        /// A press: a rotary key moves to its next element, then Click is raised.
        /// </summary>
        internal void Press()
        {
            if (m_elements.Count > 0)
            {
                int current = m_elements.FindIndex(e => Equals(e.Value, m_shown.Value));
                m_shown.Value = m_elements[(current + 1) % m_elements.Count].Value;
            }

            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void PressDisabled()
        {
            if (UserEnabled)
            {
                DisabledClick?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
