/*
 * Holds one stock item's attributes and its list of components, and records each value set through
 * a property in a private Fields table. GpFile.WriteItem reads these properties as field ids 50 to
 * 66, and WriteFile walks Components in list order.
 */
using System.Collections.Generic;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.gpFile
{
    public class Item
    {
        private Fields Fields = new Fields();

        /// <summary>
        /// Starts empty; an item with no components writes only its start record and item fields.
        /// </summary>
        public List<Component> Components = new List<Component>();

        private string _stockNumber;
        public string StockNumber
        {
            get { return _stockNumber; }
            set 
            { 
                _stockNumber = value;
                Fields.Add("StockNumber", "Stock number", _stockNumber);
            }
        }

        /// <summary>
        /// ItemId is also the value of the field 50 written before each later component, so an
        /// ItemId of 0 writes none of those records.
        /// </summary>
        private int _itemId;
        public int ItemId
        {
            get { return _itemId; }
            set 
            { 
                _itemId = value;
                Fields.Add("ItemId", "Stock #", _itemId);
            }
        }

        /// <summary>
        /// Written as an 8-byte double field 56, and left out when 0.
        /// </summary>
        private double _weight;
        public double Weight
        {
            get { return _weight; }
            set
            {
                _weight = value;
                Fields.Add("Weight", "Weight", _weight);
            }
        }

        private string _metalContent;
        public string MetalContent
        {
            get { return _metalContent; }
            set 
            {
                _metalContent = value;
                Fields.Add("MetalContent", "Metal content", _metalContent);
            }
        }

        private string _metalPurity;
        public string MetalPurity
        {
            get { return _metalPurity; }
            set
            {
                _metalPurity = value;
                Fields.Add("MetalPurity", "Metal purity", _metalPurity);
            }
        }

        private string _serialNum1;
        public string SerialNum1
        {
            get { return _serialNum1; }
            set
            {
                _serialNum1 = value;
                Fields.Add("SerialNum1", "Serial number", _serialNum1);
            }
        }

        private string _serialNum2;
        public string SerialNum2
        {
            get { return _serialNum2; }
            set
            {
                _serialNum2 = value;
                Fields.Add("SerialNum2", "2nd Serial number", _serialNum2);
            }
        }
    }
}
