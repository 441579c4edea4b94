// Stand-in for the Fadd library's validation: only the attributes that the form models use,
// and the check that applies them to a bound form.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Fadd.Validation
{
    /// <summary>
    /// A rule for one property value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public abstract class ValidateAttribute : Attribute
    {
        public abstract bool Validate(object value);
    }

    /// <summary>
    /// A null or empty value fails.
    /// </summary>
    public class ValidateRequiredAttribute : ValidateAttribute
    {
        public override bool Validate(object value)
        {
            return value != null && !String.Empty.Equals(value);
        }
    }

    /// <summary>
    /// An Int32 lies in min..max; a string's length does, and a null or empty string passes.
    /// </summary>
    public class ValidateBetweenAttribute : ValidateAttribute
    {
        private readonly int min;
        private readonly int max;

        public ValidateBetweenAttribute(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        public override bool Validate(object value)
        {
            if (value == null || value is String)
            {
                String text = (String)value;
                return String.IsNullOrEmpty(text) || this.InRange(text.Length);
            }
            return this.InRange((Int32)value);
        }

        private bool InRange(int number)
        {
            return number >= this.min && number <= this.max;
        }
    }

    /// <summary>
    /// Every character is a letter, a digit or one of the extra characters; null or empty passes.
    /// </summary>
    public class ValidateLettersAndDigitsAttribute : ValidateAttribute
    {
        private readonly string extraCharacters;

        public ValidateLettersAndDigitsAttribute(string extraCharacters)
        {
            this.extraCharacters = extraCharacters;
        }

        public override bool Validate(object value)
        {
            foreach (char c in (String)value ?? String.Empty)
            {
                if (!Char.IsLetterOrDigit(c) && this.extraCharacters.IndexOf(c) < 0)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Checks each public property of a form model against its attributes.
    /// </summary>
    public static class Validator
    {
        /// <returns>the names of the properties that fail.</returns>
        public static IList<string> Validate(object model)
        {
            List<string> failed = new List<string>();
            foreach (PropertyInfo property in model.GetType().GetProperties())
            {
                foreach (ValidateAttribute attribute in property.GetCustomAttributes(typeof(ValidateAttribute), true))
                {
                    if (!attribute.Validate(property.GetValue(model, null)))
                    {
                        failed.Add(property.Name);
                        break;
                    }
                }
            }
            return failed;
        }
    }
}
