/*
 * A plain row of shape data: a record ID, the shape name and category, an active flag and a
 * mapping string.
 */
namespace ALRELIA.GP.Main.Features.Administration
{
    public class ShapeTable
    {
        public int RecID { get; set; }
        public string ShapeName { get; set; }
        public string ShapeCategoryName { get; set; }

        public bool IsActive { get; set; }
        public string ShapeMapping { get; set; }
    }
}
