/*
 * Walks test solids through the traversers: a box's counts, a tetrahedron's mesh, two separate
 * boxes, walks from a start item, reset, and the status each bad walk throws.
 */
using System.Linq;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Runtime;
using Xunit;

public class WalkTests
{
  [Fact]
  public void BoxWalkGivesItsTopology()
  {
    Brep brep = Solids.BrepOf(new AcBrSolid(Solids.Box(0, 0, 0)));
    Assert.Single(brep.Complexes);
    Assert.Single(brep.Shells);
    Assert.Single(brep.Complexes.Single().Shells);
    Assert.Equal(6, brep.Faces.Count());
    Assert.Equal(6, brep.Shells.Single().Faces.Count());
    Assert.Equal(12, brep.Edges.Count());
    Assert.Equal(8, brep.Vertices.Count());
    foreach (Face face in brep.Faces)
    {
      BoundaryLoop loop = face.Loops.Single();
      Assert.Equal(4, loop.Edges.Count());
      Assert.Equal(4, loop.Vertices.Count());
    }
    // Each box edge lies in the loops of the two faces that share it, and each corner touches
    // three faces and three edges.
    Assert.All(brep.Edges, e => Assert.Equal(2, e.Loops.Count()));
    Assert.All(brep.Vertices, v => Assert.Equal(3, v.Edges.Count()));
    Assert.All(brep.Vertices, v => Assert.Equal(3, v.Loops.Count()));
  }

  [Fact]
  public void MeshHasAnElementPerFaceWithItsCornersAsNodes()
  {
    // A tetrahedron of four triangles over four points, so each element, being a face, has its
    // three corners as nodes.
    AcBrSolid solid = new AcBrSolid("v 0 0 0\nv 1 0 0\nv 0 1 0\nv 0 0 1\nf 1 3 2\nf 1 2 4\nf 2 3 4\nf 3 1 4\n");
    Mesh2d mesh = (Mesh2d)RXObject.Create(solid.Get("AcBrMesh2d"), true);
    Assert.Equal(new[] { 3, 3, 3, 3 }, mesh.Element2ds.Select(e => e.Nodes.Count()));
    Element2d second = mesh.Element2ds.ElementAt(1);
    // Starting from the second element still yields all four, because the walk wraps round to the
    // first.
    Assert.Equal(4, mesh.GetElement2dsStartingFrom(second).Count());
    Assert.False(second.IsNull);
  }

  [Fact]
  public void DisjointSolidsGiveTwoComplexes()
  {
    // The second box's faces are numbered from 9, so they use only its own eight points, and the
    // two boxes share no vertex.
    Brep brep = Solids.BrepOf(new AcBrSolid(Solids.Box(0, 0, 0) + Solids.Box(5, 0, 0, 9)));
    Assert.Equal(2, brep.Complexes.Count());
    Assert.All(brep.Complexes, c => Assert.Equal(6, c.Shells.Single().Faces.Count()));
  }

  [Fact]
  public void StartItemBeginsTheWalkAndEveryItemComesOnce()
  {
    Brep brep = Solids.BrepOf(new AcBrSolid(Solids.Box(0, 0, 0)));
    var faces = brep.Faces.Select(Solids.Box).ToList();
    var fromThird = brep.GetFacesStartingFrom(brep.Faces.ElementAt(2)).Select(Solids.Box).ToList();
    // With the third face as start the order is faces 3 to 6 and then 1 and 2, the same faces
    // rotated.
    Assert.Equal(faces.Skip(2).Concat(faces.Take(2)), fromThird);
  }

  [Fact]
  public void ResetStartsAgain()
  {
    Brep brep = Solids.BrepOf(new AcBrSolid(Solids.Box(0, 0, 0)));
    using (BrepVertexEnumerator e = brep.Vertices.GetEnumerator())
    {
      var first = Enumerable.Range(0, 8).Select(_ => { Assert.True(e.MoveNext()); return Solids.Box(e.Current); }).ToList();
      Assert.False(e.MoveNext());
      e.Reset();
      var again = Enumerable.Range(0, 8).Select(_ => { Assert.True(e.MoveNext()); return Solids.Box(e.Current); }).ToList();
      Assert.Equal(first, again);
    }
  }

  [Fact]
  public void BadWalksThrowTheirStatus()
  {
    Brep brep = Solids.BrepOf(new AcBrSolid(Solids.Box(0, 0, 0)));
    Brep other = Solids.BrepOf(new AcBrSolid(Solids.Box(0, 0, 0)));
    LoopEdgeEnumerator e = brep.Faces.First().Loops.Single().Edges.GetEnumerator();
    while (e.MoveNext()) { }
    // The walk is past its last item, so asking for the current one fails as uninitialised instead
    // of giving the last edge.
    Assert.Equal(ErrorStatus.UninitialisedObject, Assert.Throws<Exception>(() => e.Current).ErrorStatus);
    // The other solid is built from the same text but is a separate build, so its edge is not
    // among this brep's edges and the start is rejected.
    Assert.Equal(ErrorStatus.InvalidInput, Assert.Throws<Exception>(() => brep.GetEdgesStartingFrom(other.Edges.First()).Count()).ErrorStatus);
    // An unfilled shell has no solid, so setting a walk on it fails before any face is read.
    Assert.Equal(ErrorStatus.UninitialisedObject, Assert.Throws<Exception>(() => new Shell().Faces.Count()).ErrorStatus);
  }

  [Fact]
  public void ChangedSolidAnswersBrepChangedUnderFullValidationOnly()
  {
    AcBrSolid solid = new AcBrSolid(Solids.Box(0, 0, 0));
    Brep brep = Solids.BrepOf(solid);
    BrepFaceEnumerator full = brep.Faces.GetEnumerator();
    BrepFaceEnumerator none = brep.Faces.GetEnumerator();
    none.ValidationLevel = ValidationLevel.NoValidation;
    Assert.False(full.IsNull || full.BrepChanged);
    // Both enumerators were set on the old build; after the rebuild MoveNext still answers true
    // for both, but only the one under full validation fails on Current.
    solid.Rebuild(Solids.Box(5, 0, 0));
    Assert.True(full.BrepChanged);
    Assert.True(full.MoveNext());
    Assert.Equal(ErrorStatus.BrepChanged, Assert.Throws<Exception>(() => full.Current).ErrorStatus);
    Assert.True(none.MoveNext());
    Assert.False(none.Current.IsNull);
  }
}
