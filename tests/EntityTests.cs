/*
 * Checks what single entities answer on test solids: bound blocks, links back to their owners, an
 * unfilled entity, and entities taken from a solid that the host then rebuilds.
 */
using System.Linq;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Xunit;

public class EntityTests
{
  [Fact]
  public void BoundBlockIsTheBoxOfTheEntitysPoints()
  {
    Brep brep = Solids.BrepOf(new AcBrSolid(Solids.Box(1, 2, 3)));
    // Box(1, 2, 3) spans (1,2,3) to (2,4,6), its first face is the bottom one with corners 0, 2, 3
    // and 1, all at z 3, and vertex 1 is (2,2,3).
    Assert.Equal((new Point3d(1, 2, 3), new Point3d(2, 4, 3)), Solids.Box(brep.Faces.First()));
    Assert.Equal((new Point3d(1, 2, 3), new Point3d(2, 4, 6)), Solids.Box(brep));
    Assert.Equal((new Point3d(2, 2, 3), new Point3d(2, 2, 3)), Solids.Box(brep.Vertices.ElementAt(1)));
  }

  [Fact]
  public void LinksLeadBackToTheirOwners()
  {
    Brep brep = Solids.BrepOf(new AcBrSolid(Solids.Box(0, 0, 0) + Solids.Box(5, 0, 0, 9)));
    foreach (Complex complex in brep.Complexes)
      foreach (Face face in complex.Shells.Single().Faces)
      {
        Assert.Equal(Solids.Box(complex), Solids.Box(face.Shell.Complex));
        Assert.Equal(Solids.Box(face), Solids.Box(face.Loops.Single().Face));
        Assert.Equal(Solids.Box(brep), Solids.Box(face.Brep));
      }
    // The first face's corners run 0, 2, 3, 1, so its second edge goes from corner 2 to corner 3,
    // which are the loop's second and third vertices.
    BoundaryLoop loop = brep.Faces.First().Loops.Single();
    Edge edge = loop.Edges.ElementAt(1);
    var ends = loop.Vertices.Skip(1).Take(2).Select(Solids.Box).ToList();
    Assert.Equal(ends, new[] { edge.Vertex1, edge.Vertex2 }.Select(Solids.Box));
  }

  [Fact]
  public void EmptyEntityIsNullAndThrows()
  {
    Face face = new Face();
    Assert.True(face.IsNull);
    Assert.False(face.CheckEntity());
    // An unfilled face has no solid, so every link from it fails, and the thrown exception carries
    // the status.
    Assert.Equal(ErrorStatus.UninitialisedObject, Assert.Throws<Exception>(() => face.Shell).ErrorStatus);
    Assert.Equal(ErrorStatus.UninitialisedObject, Assert.Throws<Exception>(() => face.Brep).ErrorStatus);
  }

  [Fact]
  public void ChangedSolidIsReportedByWhatWasTakenBefore()
  {
    AcBrSolid solid = new AcBrSolid(Solids.Box(0, 0, 0));
    Brep brep = Solids.BrepOf(solid);
    Edge edge = brep.Edges.First();
    Element2d element = ((Mesh2d)RXObject.Create(solid.Get("AcBrMesh2d"), true)).Element2ds.First();
    Hit hit = (Hit)RXObject.Create(solid.Get("AcBrHit"), true);
    Assert.True(edge.CheckEntity());
    Assert.False(edge.IsBrepChanged || element.IsBrepChanged || hit.IsBrepChanged || hit.IsNull);
    // The rebuild gives the solid a new build, so everything taken before it reports a changed
    // brep, while a brep taken afterwards does not.
    solid.Rebuild(Solids.Box(0, 0, 1));
    Assert.False(edge.CheckEntity());
    Assert.True(edge.IsBrepChanged && element.IsBrepChanged && hit.IsBrepChanged);
    Assert.Equal(ErrorStatus.BrepChanged, Assert.Throws<Exception>(() => edge.Vertex1).ErrorStatus);
    Assert.False(Solids.BrepOf(solid).IsBrepChanged);
  }
}
