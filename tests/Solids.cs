using System.Linq;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

// Solids the tests hand to the library as the host does.
internal static class Solids
{
  // A 1 x 2 x 3 box from (x, y, z), its vertices numbered from first.
  internal static string Box(int x, int y, int z, int first = 1)
  {
    // Bits 0, 1 and 2 of i choose the x, y and z offsets, scaled by 1, 2 and 3. For example, i = 6
    // gives (x, y + 2, z + 3).
    string v = string.Concat(Enumerable.Range(0, 8).Select(i => $"v {x + (i & 1)} {y + 2 * (i >> 1 & 1)} {z + 3 * (i >> 2)}\n"));
    int[][] f = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 1, 3, 7, 5 }, new[] { 3, 2, 6, 7 }, new[] { 2, 0, 4, 6 } };
    // Face lists are zero-based here and OBJ is one-based, so every index is shifted by first.
    return v + string.Concat(f.Select(q => "f " + string.Join(" ", q.Select(n => n + first)) + "\n"));
  }

  internal static Brep BrepOf(AcBrSolid solid) { return (Brep)RXObject.Create(solid.Get("AcBrBrep"), true); }

  internal static (Point3d, Point3d) Box(BrepEntity e)
  {
    BoundBlock3d b = e.BoundBlock;
    return (b.GetMinimumPoint(), b.GetMaximumPoint());
  }
}
