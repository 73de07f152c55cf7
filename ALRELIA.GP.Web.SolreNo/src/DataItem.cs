/*
 * Holds one key/value string pair; being [Serializable] with no data contract,
 * DataContractSerializer writes its private fields _key and _value, so renaming them changes the
 * XML.
 */
using System;

namespace ALRELIA.GP.Web.SolreNo
{
    [Serializable]
    public class DataItem
    {
        string _key;
        string _value;

        public string Key
        {
            get
            {
                return _key;
            }

            set
            {
                _key = value;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }
    }
}
