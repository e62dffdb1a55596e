/*
 * Names the element shapes for a 2D mesh, with Default as zero.
 */
namespace Autodesk.AutoCAD.BoundaryRepresentation
{
  public enum Element2dShape
  {
    Default = 0,
    AllPolygons = 1,
    AllQuadrilaterals = 2,
    AllTriangles = 3,
  }
}
