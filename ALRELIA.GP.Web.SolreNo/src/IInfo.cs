/*
 * Lets callers read an object's location code and scanner serial number.
 */
namespace ALRELIA.GP.Web.SolreNo
{
    public interface IInfo
    {
        string GetLocationCode();
        string GetScannerSerialNumber();
    }
}
