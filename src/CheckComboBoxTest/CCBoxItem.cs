/*
 * Pairs a display name with an integer value in a plain holder whose properties read and write two
 * backing fields; the parameterless constructor leaves the name null and the value zero.
 */
namespace CheckComboBoxTest
{
    public class CCBoxItem
    {
        private int val;
        private string name;

        public int Value
        {
            get
            {
                return val;
            }
            set
            {
                val = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public CCBoxItem()
        {

        }

        public CCBoxItem(string name, int val)
        {
            this.name = name;
            this.val = val;
        }

        /// <summary>
        /// Name Red with value 3 gives name: 'Red', value: 3; a null name prints as empty quotes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("name: '{0}', value: {1}", name, val);
        }

    }
}
