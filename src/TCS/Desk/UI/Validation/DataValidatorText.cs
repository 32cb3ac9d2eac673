using System.Text.RegularExpressions;

namespace TCS.Desk.UI.Validation
{
    /// <summary>What a text must contain.</summary>
    public enum ValidationTypeEnum
    {
        Text = 0,
        Integer
    }

    /// <summary>
    /// The rules a text field must satisfy: required, of a type, matching a pattern.
    /// </summary>
    public class DataValidatorText
    {
        #region Properties
        public bool IsRequired { get; set; }

        public ValidationTypeEnum Type { get; set; }

        /// <summary>The group of fields checked together (null: none).</summary>
        public string ValidationGroup { get; set; }

        /// <summary>A pattern the whole text must match (null: any text).</summary>
        public string ValidationRegex { get; set; }
        #endregion

        /// <summary>Why the text is refused, or null when it is valid. An empty text that is not
        /// required is valid.</summary>
        public string Validate(string text)
        {
            text = (text ?? string.Empty).Trim();
            if (text.Length == 0)
                return IsRequired ? "Campo obbligatorio" : null;
            int number;
            if (Type == ValidationTypeEnum.Integer && !int.TryParse(text, out number))
                return "Inserire un numero intero";
            if (!string.IsNullOrEmpty(ValidationRegex) && !Regex.IsMatch(text, "^(?:" + ValidationRegex + ")$"))
                return "Valore non valido";
            return null;
        }
    }
}
