/*
 * Describes one named integer parameter with its unit, description and diagnostic flag, and turns
 * its value into text. The value type and factor set at construction decide the formatting, an
 * optional delegate overrides it, and Clone returns a shallow copy.
 */
using System;

namespace Vellalio.AFS.App_Code
{
    public class CBLParameter : ICloneable
    {
        public enum VType { intValue, decimalValue };

        private VType valueType;

        private decimal formatFactor = 1;

        public CBLParameter(VType valueType, decimal formatFactor)
        {
            this.valueType = valueType;
            this.formatFactor = formatFactor;
        }

        public delegate string SpecialFormatDelegate();

        public string Name { get; set; }
        public int Value { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public bool DiagParam { get; set; }
        public SpecialFormatDelegate SpecialFormatFunction { get; set; }

        public VType ValueType { get { return valueType; } }

        /// <summary>
        /// Value from CBL converted to a unit used by AFSOptimizer
        /// </summary>
        public string FormattedValue
        {
            get
            {

                if (this.SpecialFormatFunction != null)
                {
                    return this.SpecialFormattedValue;
                }
                else if (this.ValueType == VType.decimalValue)
                {
                    // Scales the stored integer by the factor and formats it with "f", so Value
                    // 1234 with factor 0.01 gives "12.34" in a culture that shows two decimals.
                    return (Value * formatFactor).ToString("f");
                }
                else
                {
                    return Value + string.Empty;
                }
            }
        }

        /// <summary>
        /// Invokes the delegate directly, so reading this while SpecialFormatFunction is null
        /// throws.
        /// </summary>
        public string SpecialFormattedValue { get { return this.SpecialFormatFunction(); } }

        /// <summary>
        /// Value from CBL that was cut spearately from factor part
        /// </summary>
        public string RawValue
        {
            get
            {
                if (this.ValueType == VType.decimalValue)
                {
                    // Keeps only the remainder after the factor, so Value 1234 with factor 100
                    // gives "34.00". A zero factor throws DivideByZeroException.
                    return (Value % formatFactor).ToString("f");
                }
                else
                {
                    return Value + string.Empty;
                }
            }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
