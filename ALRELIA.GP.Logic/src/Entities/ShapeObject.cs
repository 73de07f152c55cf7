namespace ALRELIA.GP.Logic.Entities
{
    /// <summary>
    /// A shape from table Shapes, as listed in the shape boxes. Two objects with the same names
    /// are equal, so a box can select an item made elsewhere.
    /// </summary>
    public class ShapeObject
    {
        public string ShapeName { get; set; }
        public string ShapeCatName { get; set; }

        public ShapeObject(string shapeName, string shapeCatName)
        {
            ShapeName = shapeName;
            ShapeCatName = shapeCatName;
        }

        public override string ToString()
        {
            return ShapeName + " ... (" + (ShapeCatName ?? "").ToUpper() + ")";
        }

        public override bool Equals(object obj)
        {
            ShapeObject other = obj as ShapeObject;
            return other != null && other.ShapeName == ShapeName && other.ShapeCatName == ShapeCatName;
        }

        public override int GetHashCode()
        {
            return (ShapeName ?? "").GetHashCode() ^ (ShapeCatName ?? "").GetHashCode();
        }
    }
}
