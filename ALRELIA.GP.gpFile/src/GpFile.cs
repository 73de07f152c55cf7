/*
 * Serializes an outlet, its items and their components into a binary stream of tagged records.
 * WriteFile creates a fresh MemoryStream in the fileStream field and writes a fixed header and the
 * outlet fields. For each item it then writes a start record and the item fields, and for each
 * component that component's fields followed by its encoded image. Every record goes through
 * WriteField or WriteRle, which put a 2-byte field id and a 2-byte length before the value. The
 * helpers write to fileStream, so they only work during a WriteFile call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using ALRELIA.GP.Common;

namespace ALRELIA.GP.gpFile
{
    public class GpFile
    {
        /// <summary>
        /// Must be non-null before WriteFile, which iterates it directly; each item's Components
        /// are written in list order.
        /// </summary>
        public List<Item> Items;

        /// <summary>
        /// Only "1.3.0" is accepted; any other value, including null, makes WriteFile throw before
        /// anything is written.
        /// </summary>
        public string FileVersion;
        public Outlet Outlet;

        System.Text.ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();

        /// <summary>
        /// Replaced on each WriteFile call and shared by all the write helpers.
        /// </summary>
        MemoryStream fileStream;
        
        public MemoryStream WriteFile()
        {
            fileStream = new MemoryStream();
            WriteFileVersion();

            WriteOutlet();
            foreach (Item item in Items)
            {
                // Field 20 with the Int16 value 1 opens every item; because the value is a short
                // it is written with a length of 2.
                WriteField(20,((short)1));
                WriteItem(item);

                int iComponent = 0;
                foreach (Component component in item.Components)
                {
                    // First component written in ITEM command.
                    // subsequent components need the overflow command.
                    if (iComponent > 0) WriteField(50, item.ItemId);
                    
                    WriteComponent(component);
                    WriteRle(component.rleData);
                    iComponent++;
                }
            }

            // The stream comes back with its Position at the end of the data, so a reader must
            // seek back to 0 first.
            return fileStream;
        }

        private void WriteFileVersion()
        {
            if (this.FileVersion != "1.3.0") throw new IsiException("Invalid File Version");
            // Fixed 5-byte header, written as is at the start of every file.
            Byte[] bytes = new Byte[5] { 0xff, 0xff, 0xff, 0x00, 0x04 };
            fileStream.Write(bytes, 0, bytes.Length);
        }

        void WriteOutlet()
        {
            // Null or empty strings produce no record, so optional outlet values can be left
            // unset.
            WriteField(1, this.Outlet.OperatorId);
            WriteField(2, this.Outlet.OutletNumber);

            // The scanner type text is first mapped to a number; because WriteField skips zero, an
            // "Undefined" or unknown type writes no field 5.
            WriteField(5, ScannerCode(this.Outlet.ScannerType));
            WriteField(6, this.Outlet.IsiVersion);
            WriteField(10, this.Outlet.ScannerSerialNumber);
            WriteField(11, this.Outlet.ScannerVersion);
            // MaxUnsentFendevos is an Int16, so it is written with a length of 2 rather than 4.
            WriteField(12, this.Outlet.MaxUnsentFendevos);

            WriteField(14, this.Outlet.UploadedOn);
            WriteField(256, this.Outlet.OutletName);
            // Phone is created by Outlet's field initializer, so this throws only if it was
            // replaced with null.
            WriteField(267, this.Outlet.Phone.Extension);
        }

        /// <summary>
        /// Appends one record: a 2-byte field id, a 2-byte length, then the value, all taken from
        /// BitConverter in the machine's byte order (little-endian on x86). Null values and zero or
        /// empty values write nothing. For example WriteField(2, "12") writes 02 00, 03 00, 31 32,
        /// 00, seven bytes in all.
        /// </summary>
        void WriteField(Int16 fieldId, Object fieldValue)
        {
            if (fieldValue == null) return;
            // Only these five types are supported; anything else, such as a long or a bool, throws
            // IsiException.
            if (!(fieldValue is String) 
                && !(fieldValue is Int32) 
                && !(fieldValue is Int16) 
                && !(fieldValue is byte) 
                && !(fieldValue is double)) throw new IsiException("WriteField: Unrecognized field type");

            Int16 fieldLength = 0;

            if (fieldValue is String)
            {
                string stringValue = fieldValue as string;

                // Don't write empty fields
                if (stringValue == "") return;
                
                byte[] fieldIdBytes = BitConverter.GetBytes(fieldId);
                fileStream.Write(fieldIdBytes, 0, fieldIdBytes.Length);

                // Length of field = strlen + 1 b/c of zero byte at end of string.
                fieldLength = (short)(stringValue.Length + 1);

                // Length in bytes, not characters.
                byte[] lengthBytes = BitConverter.GetBytes(fieldLength);
                fileStream.Write(lengthBytes, 0, lengthBytes.Length);

                // ASCIIEncoding gives one byte per character and replaces non-ASCII characters
                // with '?', so the byte count matches the length written above.
                Byte[] stringBytes = aSCIIEncoding.GetBytes(stringValue);
                fileStream.Write(stringBytes, 0, stringBytes.Length);

                // Write the terminating 0 byte.
                fileStream.WriteByte(0x00);
            }

            if (fieldValue is Int32)
            {
                Int32 i = (Int32)fieldValue;

                // Don't write empty fields
                if (i == 0) return;

                byte[] fieldIdBytes = BitConverter.GetBytes(fieldId);
                fileStream.Write(fieldIdBytes, 0, fieldIdBytes.Length);

                // Length of field in bytes (not characters).
                fieldLength = 4;

                byte[] lengthBytes = BitConverter.GetBytes(fieldLength);
                fileStream.Write(lengthBytes, 0, lengthBytes.Length);

                lengthBytes = BitConverter.GetBytes(i);
                fileStream.Write(lengthBytes, 0, lengthBytes.Length);

            }

            if (fieldValue is Int16)
            {
                Int16 i = (Int16)fieldValue;

                // Don't write empty fields
                if (i == 0) return;

                byte[] fieldIdBytes = BitConverter.GetBytes(fieldId);
                fileStream.Write(fieldIdBytes, 0, fieldIdBytes.Length);

                // Length of field in bytes (not characters).
                fieldLength = 2;

                byte[] lengthBytes = BitConverter.GetBytes(fieldLength);
                fileStream.Write(lengthBytes, 0, lengthBytes.Length);

                lengthBytes = BitConverter.GetBytes(i);
                fileStream.Write(lengthBytes, 0, lengthBytes.Length);

            }

            if (fieldValue is byte)
            {
                byte b = (byte)fieldValue;

                // Don't write empty fields
                if (b == 0) return;

                byte[] fieldIdBytes = BitConverter.GetBytes(fieldId);
                fileStream.Write(fieldIdBytes, 0, fieldIdBytes.Length);

                // Length of field in bytes (not characters).
                fieldLength = 1;

                byte[] lengthBytes = BitConverter.GetBytes(fieldLength);
                fileStream.Write(lengthBytes, 0, lengthBytes.Length);

                fileStream.WriteByte(b);

            }

            // A double is written as its 8-byte IEEE 754 form.
            if (fieldValue is Double)
            {
                Double d = (Double)fieldValue;

                // Don't write empty fields
                if (d == 0) return;

                byte[] fieldIdBytes = BitConverter.GetBytes(fieldId);
                fileStream.Write(fieldIdBytes, 0, fieldIdBytes.Length);

                // Length of field in bytes (not characters).
                fieldLength = sizeof(Double);

                byte[] lengthBytes = BitConverter.GetBytes(fieldLength);
                fileStream.Write(lengthBytes, 0, lengthBytes.Length);

                byte[] doubleBytes = BitConverter.GetBytes(d);
                fileStream.Write(doubleBytes, 0, doubleBytes.Length);

            }
            
        }

        /// <summary>
        /// Maps the scanner type text to its numeric code. Matching is exact and case-sensitive,
        /// and null or any unlisted text falls to the default of 0. "Other" gives -1, which
        /// WriteField still writes because it skips only 0.
        /// </summary>
        Int16 ScannerCode(string scannerType) 
        {
            Int16 iScannerType = 0;
            switch(scannerType) 
            {
                case "Other":

                    iScannerType = (Int16)(-1);

                    break;

                case "Undefined":

                    iScannerType = (Int16)0;

                    break;

                case "ISI SA": 

                    iScannerType = (Int16)1;

                    break;

                case "RSI": 

                    iScannerType = (Int16)2;

                    break;

                case "Polaroid Scan":

                    iScannerType = (Int16)3;

                    break;

                default:
                
                    iScannerType = (Int16)0;

                    break;
            }
            return iScannerType;
        }

        /// <summary>
        /// Item fields 50 to 66; ItemId and Weight are numbers and the rest are strings, and each
        /// is skipped when zero or empty.
        /// </summary>
        void WriteItem(Item item)
        {
            WriteField(50, item.ItemId);
            WriteField(56, item.Weight);
            WriteField(58, item.SerialNum1);
            WriteField(59, item.SerialNum2);
            WriteField(60, item.StockNumber);
            WriteField(65, item.MetalContent);
            WriteField(66, item.MetalPurity);
        }

        /// <summary>
        /// Component fields 70 to 86, written straight after the item fields or after an overflow
        /// field 50.
        /// </summary>
        void WriteComponent(Component component)
        {
            WriteField(70, component.ComponentId);
            WriteField(75, component.Dimension1);
            WriteField(76, component.Dimension2);
            WriteField(77, component.Height);
            WriteField(78, component.Weight);
            WriteField(79, component.SalesPersonName);
            WriteField(80, component.FendevoedOn);
            WriteField(81, component.RegisteredOn);
            WriteField(82, component.GemType);
            WriteField(83, component.Cut);
            WriteField(84, component.Clarity);
            WriteField(85, component.Color);
            WriteField(86, component.RegistrationId);
        }

        /// <summary>
        /// Written even when empty. A null rleData throws, so FendevoImage must be set first.
        /// </summary>
        void WriteRle(byte[] rleData)
        {
            Int16 fieldId = 90;

            byte[] fieldIdBytes = BitConverter.GetBytes(fieldId);
            fileStream.Write(fieldIdBytes, 0, fieldIdBytes.Length);

            // The length is a signed 16-bit value, so data over 32767 bytes cannot be written.
            if (rleData.Length > Int16.MaxValue) throw new IsiException("WriteRle: Image data too large");
            Int16 fieldLength = (Int16)(rleData.Length);

            // Length in bytes.
            byte[] lengthBytes = BitConverter.GetBytes(fieldLength);
            fileStream.Write(lengthBytes, 0, lengthBytes.Length);

            // Unlike string fields, no terminating zero is added; for 100 bytes of data the record
            // is 5A 00, 64 00, then the 100 bytes.
            fileStream.Write(rleData, 0, rleData.Length);
        }



    }
}
