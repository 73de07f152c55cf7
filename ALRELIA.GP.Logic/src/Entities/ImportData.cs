namespace ALRELIA.GP.Logic.Entities
{
    /// <summary>
    /// Grading data of one stone read from the import database. A size of 0 means unknown.
    /// </summary>
    public class ImportData
    {
        public ShapeObject shapeObject;
        public decimal weight;
        public decimal dim1;
        public decimal dim2;
        public decimal depth;
        public decimal RoughWeight;
        public string LotNumber;
        public string RoughID;
        public string CertNo;
        public string ReportLab;
        public string Color;
        public string Clarity;
        public bool LG;
    }
}
