// Stand-in for the analyzer platform (see README): its parameters, plain values that raise
// ValueChanged when they change.
using System;

namespace Keysight.SA.Data
{
    public interface IDataObject
    {
        object Value { get; set; }

        event EventHandler ValueChanged;
    }

    public interface IParameter<T> : IDataObject
    {
        new T Value { get; set; }
    }

    public interface IEnumParameter : IDataObject
    {
    }

    public interface IIntParameter : IParameter<int>
    {
    }

    public interface IBooleanParameter : IParameter<bool>
    {
    }

    /// <summary>
    /// Holds one value; ValueChanged is raised only when a set changes it.
    /// </summary>
    public abstract class Parameter : IDataObject
    {
        private object m_value;

        protected Parameter(object value)
        {
            m_value = value;
        }

        public event EventHandler ValueChanged;

        public object Value
        {
            get { return m_value; }
            set
            {
                value = Accept(value);
                if (Equals(m_value, value))
                {
                    return;
                }

                m_value = value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Turns a value being set into the one the parameter holds.
        /// </summary>
        protected abstract object Accept(object value);
    }

    /// <summary>
    /// Holds a boxed value of its enum's own type, whatever number or member it is set to.
    /// </summary>
    public class EnumParameter : Parameter, IEnumParameter
    {
        public EnumParameter(Enum value) : base(value)
        {
        }

        protected override object Accept(object value)
        {
            return Enum.ToObject(base.Value.GetType(), value);
        }
    }

    /// <summary>
    /// A whole number; a value set outside the limits is clamped to them.
    /// </summary>
    public class IntParameter : Parameter, IIntParameter
    {
        private readonly int m_min;
        private readonly int m_max;

        public IntParameter(int value, int min, int max) : base(value)
        {
            m_min = min;
            m_max = max;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }

        protected override object Accept(object value)
        {
            return Math.Max(m_min, Math.Min(m_max, Convert.ToInt32(value)));
        }
    }

    public class BooleanParameter : Parameter, IBooleanParameter
    {
        public BooleanParameter(bool value) : base(value)
        {
        }

        public new bool Value
        {
            get { return (bool)base.Value; }
            set { base.Value = value; }
        }

        protected override object Accept(object value)
        {
            return (bool)value;
        }
    }
}
