/*
 * Declares an embedded COM view of an Excel worksheet, matched to the Excel type by its GUID. It
 * exposes cells, columns and ranges, each getter dispatched by DispId and returning a Range
 * interface.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000208D8-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Worksheet
    {
        Range Cells
        {
            [DispId(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        Range Columns
        {
            [DispId(241)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// IndexerName exposes this indexer as a property named Range. Cell2 is optional, so one
        /// address or two corner cells can be passed.
        /// </summary>
        [IndexerName("Range")]
        Range this[[In, MarshalAs(UnmanagedType.Struct)] object Cell1, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Cell2]
        {
            [DispId(0xc5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
