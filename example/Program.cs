// Does AutoCAD's part for acdbmgdbrep, and no more: loads it, has the stand-in build the solid of the
// OBJ file named on the command line, hands its Brep and Mesh2d over, and prints what the walk finds.
using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

ExtensionApplication_App app = new ExtensionApplication_App();
app.Initialize();
AcBrSolid solid = new AcBrSolid(File.ReadAllText(args[0]));
Brep brep = (Brep)RXObject.Create(solid.Get("AcBrBrep"), true);
Mesh2d mesh = (Mesh2d)RXObject.Create(solid.Get("AcBrMesh2d"), true);

Console.WriteLine($"complexes {brep.Complexes.Count()}, shells {brep.Shells.Count()}, faces {brep.Faces.Count()}, edges {brep.Edges.Count()}, vertices {brep.Vertices.Count()}");
int i = 0;
foreach (Face face in brep.Faces)
  foreach (BoundaryLoop loop in face.Loops)
    Console.WriteLine($"face {++i}: {string.Join(" ", loop.Vertices.Select(Point))}");
i = 0;
foreach (Edge edge in brep.Edges)
  Console.WriteLine($"edge {++i}: {Point(edge.Vertex1)} {Point(edge.Vertex2)}, loops {edge.Loops.Count()}");
i = 0;
foreach (Vertex vertex in brep.Vertices)
  Console.WriteLine($"vertex {++i} {Point(vertex)}: edges {vertex.Edges.Count()}, loops {vertex.Loops.Count()}");
BoundBlock3d box = brep.BoundBlock;
Console.WriteLine($"bound block {box.GetMinimumPoint()} {box.GetMaximumPoint()}, check {brep.CheckEntity()}");
Console.WriteLine($"mesh elements, nodes each: {string.Join(" ", mesh.Element2ds.Select(e => e.Nodes.Count()))}");
app.Terminate();

// A vertex's point: its bound block is that point alone.
static Point3d Point(Vertex v) { return v.BoundBlock.GetMinimumPoint(); }
