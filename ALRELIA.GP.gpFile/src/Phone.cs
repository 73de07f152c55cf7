/*
 * Holds a phone extension, which GpFile writes as outlet field 267 when it is non-empty.
 */
namespace ALRELIA.GP.gpFile
{
    public class Phone
    {
        Fields Fields = new Fields();
        private string _extension;
        public string Extension
        {
            get { return _extension; }
            set
            {
                _extension = value;
                Fields.Add("Extension", "Extension", _extension);
            }
        }
    }
}
