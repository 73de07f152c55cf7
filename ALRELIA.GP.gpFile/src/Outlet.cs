/*
 * Holds the sending outlet's identity and scanner details for the file's opening records. Each
 * setter stores the value and records it with a label in a private Fields table.
 * GpFile.WriteOutlet then reads the properties and writes them as field ids 1 to 267.
 */
using System;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.gpFile
{
    public class Outlet
    {
        /// <summary>
        /// Does nothing; all state comes from field initializers and property setters.
        /// </summary>
        public Outlet()
        {

        }

        private string _outletNumber;
        public string OutletNumber 
        { 
            get { return _outletNumber; }
            set 
            { 
                _outletNumber = value;
                Fields.Add("OutletNumber", "Outlet", _outletNumber);
            }
        }

        private string _outletName;
        public string OutletName 
        { 
            get { return _outletName; }
            set 
            { 
                _outletName = value;
                Fields.Add("OutletName", "Outlet name", _outletName);
            }
        }

        private string _isiVersion;
        public string IsiVersion 
        { 
            get { return _isiVersion; }
            set 
            { 
                _isiVersion = value;
                Fields.Add("IsiVersion", "Isi version", _isiVersion);
            }
        }

        /// <summary>
        /// The only numeric outlet value; as an Int16 it is written with a 2-byte length, and 0 is
        /// left out.
        /// </summary>
        private Int16 _maxUnsentFendevos;
        public Int16 MaxUnsentFendevos 
        { 
            get { return _maxUnsentFendevos; }
            set 
            { 
                _maxUnsentFendevos = value;
                Fields.Add("MaxUnsentFendevos", "Max unsent fendevos", _maxUnsentFendevos);
            }
        }

        private string _operatorId;
        public string OperatorId 
        { 
            get { return _operatorId; }
            set 
            { 
                _operatorId = value;
                Fields.Add("OperatorId", "Operator", _operatorId);
            }
        }

        private string _uploadedOn;
        public string UploadedOn 
        { 
            get { return _uploadedOn; }
            set 
            { 
                _uploadedOn = value;
                Fields.Add("UploadedOn", "Uploaded on", _uploadedOn);
            }
        }

        /// <summary>
        /// Stored as text; WriteOutlet converts it through ScannerCode, so only the exact names
        /// listed there give a nonzero code.
        /// </summary>
        private string _scannerType;
        public string ScannerType 
        {
            get { return _scannerType; }
            set 
            { 
                _scannerType = value;
                Fields.Add("ScannerType", "Scanner type",_scannerType);
            }
        }

        private string _scannerSerialNumber;
        public string ScannerSerialNumber 
        { 
            get { return _scannerSerialNumber; }
            set 
            { 
                _scannerSerialNumber = value;
                Fields.Add("ScannerSerialNumber", "Scanner serial number",_scannerSerialNumber);
            }
        }

        private string _scannerVersion;
        public string ScannerVersion 
        { 
            get { return _scannerVersion; }
            set 
            { 
                _scannerVersion = value;
                Fields.Add("ScannerVersion", "Scanner version",_scannerVersion);
            }
        }

        /// <summary>
        /// Created along with the outlet so that WriteOutlet can read Phone.Extension without a
        /// null check.
        /// </summary>
        public Phone Phone = new Phone();
        /// <summary>
        /// Field initializers run before any constructor body or setter, so this table exists
        /// before the first property is set even though it is declared last.
        /// </summary>
        Fields Fields = new Fields();  
    }
}
