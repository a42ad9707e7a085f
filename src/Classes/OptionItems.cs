/*
 * Holds one menu entry's link value, target index, target text and display text, and renders the
 * entry as an HTML option element. RetrieveItemCode joins fixed markup pieces around the value,
 * index and text, and ToString returns only the display text.
 */
namespace DDMenu.Classes
{
    public class OptionItems
    {
        public string ItemValue
        {
            get
            {
                return _optionItemValue;
            }
            set
            {
                _optionItemValue = value;
            }
        }
        public int TargetIndex
        {
            get
            {
                return _optionTargetIndex;
            }
            set
            {
                _optionTargetIndex = value;
            }
        }
        public string TargetText
        {
            get
            {
                return _optionTargetText;
            }
            set
            {
                _optionTargetText = value;
            }
        }
        public string ItemText
        {
            get
            {
                return _optionItemText;
            }
            set
            {
                _optionItemText = value;
            }
        }
        /// <summary>
        /// Returns null rather than partial markup when the text or the value is unset. The target
        /// index appears in the output only when the value is non-empty.
        /// </summary>
        public string RetrieveItemCode()
        {
            if ((_optionItemText == null) || (_optionItemValue == null))
            {
                return null;
            }
            // Value "a.htm", index 2 and text "Home" give <option value="a.htm;2">Home</option>.
            // An empty value gives <option value="">Home</option>, which the script ignores.
            return _optionItemHeader + (_optionItemValue == "" ? "" : _optionItemValue + ";" + _optionTargetIndex) + _optionItemHeaderClose + _optionItemText + _optionItemTail;
        }


        /// <summary>
        /// Gives the display text alone, which is null until ItemText is set.
        /// </summary>
        public override string ToString()
        {
            return _optionItemText;
        }

        private string _optionItemHeader = "<option value=\"";
        private string _optionItemValue;
        /// <summary>
        /// An item whose index is never set renders with ";0" after a non-empty value.
        /// </summary>
        private int _optionTargetIndex = 0;
        private string _optionItemHeaderClose = "\">";
        private string _optionItemText;
        private string _optionItemTail = "</option>";
        private string _optionTargetText;
    }
}
