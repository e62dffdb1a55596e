// Stand-in for AutoCAD's native BRep library (the AcBr… classes, AcGeBoundBlock3d), which AutoCAD itself
// provides and which is not rebuilt here. A native object is a handle to an AcBrObject; the host's solid
// is an AcBrSolid, a polyhedron read from OBJ text, and every answer is computed from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;

/// <summary>
/// These are empty and serve only as pointer types, each pointer being a GCHandle to a managed
/// object, whereas the AutoCAD classes of these names carry their own state and members.
/// </summary>
public struct AcBrEntity { }
public struct AcBrBrep { }
public struct AcBrComplex { }
public struct AcBrShell { }
public struct AcBrFace { }
public struct AcBrLoop { }
public struct AcBrEdge { }
public struct AcBrVertex { }
public struct AcBrMeshEntity { }
public struct AcBrElement2d { }
public struct AcBrNode { }
public struct AcBrHit { }
public struct AcBrMesh2d { }
public struct AcBrMesh2dFilter { }
public struct AcBrMeshControl { }
public struct AcBrMesh2dControl { }
public struct AcGeBoundBlock3d { }
public struct AcBrTraverser { }
public struct AcBrBrepComplexTraverser { }
public struct AcBrBrepShellTraverser { }
public struct AcBrBrepFaceTraverser { }
public struct AcBrBrepEdgeTraverser { }
public struct AcBrBrepVertexTraverser { }
public struct AcBrComplexShellTraverser { }
public struct AcBrShellFaceTraverser { }
public struct AcBrFaceLoopTraverser { }
public struct AcBrLoopEdgeTraverser { }
public struct AcBrLoopVertexTraverser { }
public struct AcBrEdgeLoopTraverser { }
public struct AcBrVertexEdgeTraverser { }
public struct AcBrVertexLoopTraverser { }
public struct AcBrMesh2dElement2dTraverser { }
public struct AcBrElement2dNodeTraverser { }

// The host's solid: a polyhedron in OBJ form (v x y z, f i j k …, 1-based). The host can rebuild it in
// place; what was taken from it before then answers BrepChanged.
public sealed class AcBrSolid
{
  internal AcBrTopology Topology;

  public AcBrSolid(string obj) { Rebuild(obj); }

  public void Rebuild(string obj) { Topology = new AcBrTopology(obj); }

  // A new native object of the given class (AcBrBrep, AcBrMesh2d, AcBrHit) on this solid, to be handed
  // to managed code with RXObject.Create.
  public IntPtr Get(string className)
  {
    AcBrObject o = new AcBrObject(className);
    o.Solid = this;
    o.Topology = Topology;
    return AcBrNative.New(o);
  }
}

// One build of a solid: each face has one loop, faces that share two vertices share one edge, and each
// set of faces joined by their vertices is one complex with one shell. Order: as in the file.
internal sealed class AcBrTopology
{
  internal readonly List<Point3d> Points = new List<Point3d>();
  internal readonly List<int[]> Faces = new List<int[]>();
  internal readonly List<int[]> Edges = new List<int[]>();
  internal readonly List<int[]> FaceEdges = new List<int[]>();
  internal readonly int[] Component;

  internal AcBrTopology(string obj)
  {
    foreach (string line in obj.Split('\n'))
    {
      string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
      if (w.Length > 3 && w[0] == "v")
        Points.Add(new Point3d(double.Parse(w[1], CultureInfo.InvariantCulture), double.Parse(w[2], CultureInfo.InvariantCulture), double.Parse(w[3], CultureInfo.InvariantCulture)));
      else if (w.Length > 3 && w[0] == "f")
        Faces.Add(w.Skip(1).Select(s => int.Parse(s, CultureInfo.InvariantCulture) - 1).ToArray());
    }
    Dictionary<(int, int), int> edgeOf = new Dictionary<(int, int), int>();
    foreach (int[] f in Faces)
    {
      FaceEdges.Add(f.Select((a, k) =>
      {
        int b = f[(k + 1) % f.Length];
        (int, int) key = (Math.Min(a, b), Math.Max(a, b));
        if (!edgeOf.TryGetValue(key, out int e))
        {
          edgeOf[key] = e = Edges.Count;
          Edges.Add(new[] { a, b });
        }
        return e;
      }).ToArray());
    }
    int[] root = Enumerable.Range(0, Points.Count).ToArray();
    int Find(int v) { while (root[v] != v) v = root[v]; return v; }
    foreach (int[] f in Faces)
      foreach (int v in f)
        root[Find(v)] = Find(f[0]);
    List<int> roots = Faces.Select(f => Find(f[0])).Distinct().ToList();
    Component = Faces.Select(f => roots.IndexOf(Find(f[0]))).ToArray();
  }

  // The items of class want that the entity (owner, i) holds, or that hold it.
  internal int[] Items(string owner, int i, string want)
  {
    IEnumerable<int> faces = Enumerable.Range(0, Faces.Count);
    if (owner == "AcBrComplex" || owner == "AcBrShell")
      faces = faces.Where(f => Component[f] == i);
    else if (owner == "AcBrFace" || owner == "AcBrLoop" || owner == "AcBrElement2d")
      faces = new[] { i };
    else if (owner == "AcBrEdge")
      faces = faces.Where(f => FaceEdges[f].Contains(i));
    else if (owner == "AcBrVertex" || owner == "AcBrNode")
      faces = faces.Where(f => Faces[f].Contains(i));
    switch (want)
    {
      case "AcBrBrep":
        return new[] { 0 };
      case "AcBrComplex":
      case "AcBrShell":
        return faces.Select(f => Component[f]).Distinct().ToArray();
      case "AcBrEdge":
        return faces.SelectMany(f => FaceEdges[f]).Distinct().Where(e => owner != "AcBrVertex" || Edges[e].Contains(i)).ToArray();
      case "AcBrVertex":
      case "AcBrNode":
        if (owner == "AcBrEdge")
          return Edges[i];
        if (owner == "AcBrVertex")
          return new[] { i };
        if (owner == "AcBrBrep")
          return Enumerable.Range(0, Points.Count).ToArray();
        return faces.SelectMany(f => Faces[f]).Distinct().ToArray();
      default:
        return faces.ToArray();
    }
  }
}

// A native object: an entity, mesh entity, hit or traverser of some solid; empty until filled.
internal sealed class AcBrObject
{
  internal readonly string ClassName;
  internal AcBrSolid Solid;
  internal AcBrTopology Topology;
  internal int Index;
  internal AcBr.ValidationLevel Level;
  internal int[] Items = new int[0];
  internal int Position;

  internal AcBrObject(string className) { ClassName = className; }

  internal bool IsNull { get { return Solid == null; } }

  internal bool Changed { get { return Solid != null && Topology != Solid.Topology; } }

  internal AcBr.ErrorStatus Check()
  {
    if (IsNull)
      return AcBr.ErrorStatus.UninitialisedObject;
    if (Changed && Level == AcBr.ValidationLevel.FullValidation)
      return AcBr.ErrorStatus.BrepChanged;
    return AcBr.ErrorStatus.Success;
  }

  internal void Fill(AcBrObject from, int index)
  {
    Solid = from.Solid;
    Topology = from.Topology;
    Level = from.Level;
    Index = index;
  }

  internal int[] Related(string className) { return Topology.Items(ClassName, Index, className); }
}

public static unsafe class AcBrNative
{
  internal static IntPtr New(object o) { return GCHandle.ToIntPtr(GCHandle.Alloc(o)); }

  internal static void* New(string className) { return (void*)New(new AcBrObject(className)); }

  internal static T Get<T>(IntPtr p) { return (T)GCHandle.FromIntPtr(p).Target; }

  internal static AcBrObject Obj(void* p) { return Get<AcBrObject>((IntPtr)p); }

  internal static string ClassName(IntPtr p) { return Get<AcBrObject>(p).ClassName; }

  internal static void Delete(IntPtr p) { GCHandle.FromIntPtr(p).Free(); }

  // Fills to with the k-th item of its class that from holds, or that holds from.
  internal static AcBr.ErrorStatus Link(void* from, void* to, int k)
  {
    AcBrObject o = Obj(from), r = Obj(to);
    AcBr.ErrorStatus es = o.Check();
    if (es == AcBr.ErrorStatus.Success)
      r.Fill(o, o.Related(r.ClassName)[k]);
    return es;
  }

  public static AcBrBrep* acbr_brep_new() { return (AcBrBrep*)New("AcBrBrep"); }
  public static AcBrComplex* acbr_complex_new() { return (AcBrComplex*)New("AcBrComplex"); }
  public static AcBrShell* acbr_shell_new() { return (AcBrShell*)New("AcBrShell"); }
  public static AcBrFace* acbr_face_new() { return (AcBrFace*)New("AcBrFace"); }
  public static AcBrLoop* acbr_loop_new() { return (AcBrLoop*)New("AcBrLoop"); }
  public static AcBrEdge* acbr_edge_new() { return (AcBrEdge*)New("AcBrEdge"); }
  public static AcBrVertex* acbr_vertex_new() { return (AcBrVertex*)New("AcBrVertex"); }
  public static AcBrElement2d* acbr_element2d_new() { return (AcBrElement2d*)New("AcBrElement2d"); }
  public static AcBrNode* acbr_node_new() { return (AcBrNode*)New("AcBrNode"); }

  public static bool acbr_entity_isnull(AcBrEntity* e) { return Obj(e).IsNull; }
  public static bool acbr_entity_check(AcBrEntity* e) { return !Obj(e).IsNull && !Obj(e).Changed; }
  public static bool acbr_entity_isbrepchanged(AcBrEntity* e) { return Obj(e).Changed; }
  public static bool acbr_meshentity_isnull(AcBrMeshEntity* e) { return Obj(e).IsNull; }
  public static bool acbr_meshentity_isbrepchanged(AcBrMeshEntity* e) { return Obj(e).Changed; }
  public static bool acbr_hit_isnull(AcBrHit* h) { return Obj(h).IsNull; }
  public static bool acbr_hit_isbrepchanged(AcBrHit* h) { return Obj(h).Changed; }

  // The box round the points of the entity's vertices.
  public static AcBr.ErrorStatus acbr_entity_get_boundblock(AcBrEntity* e, AcGeBoundBlock3d* box)
  {
    AcBrObject o = Obj(e);
    AcBr.ErrorStatus es = o.Check();
    if (es != AcBr.ErrorStatus.Success)
      return es;
    Point3d[] p = o.Related("AcBrVertex").Select(v => o.Topology.Points[v]).ToArray();
    Point3d[] b = Get<Point3d[]>((IntPtr)box);
    b[0] = new Point3d(p.Min(q => q.X), p.Min(q => q.Y), p.Min(q => q.Z));
    b[1] = new Point3d(p.Max(q => q.X), p.Max(q => q.Y), p.Max(q => q.Z));
    return es;
  }

  public static AcBr.ErrorStatus acbr_entity_get_brep(AcBrEntity* e, AcBrBrep* brep) { return Link(e, brep, 0); }
  public static AcBr.ErrorStatus acbr_face_get_shell(AcBrFace* f, AcBrShell* shell) { return Link(f, shell, 0); }
  public static AcBr.ErrorStatus acbr_shell_get_complex(AcBrShell* s, AcBrComplex* complex) { return Link(s, complex, 0); }
  public static AcBr.ErrorStatus acbr_loop_get_face(AcBrLoop* l, AcBrFace* face) { return Link(l, face, 0); }
  public static AcBr.ErrorStatus acbr_edge_get_vertex1(AcBrEdge* e, AcBrVertex* vertex) { return Link(e, vertex, 0); }
  public static AcBr.ErrorStatus acbr_edge_get_vertex2(AcBrEdge* e, AcBrVertex* vertex) { return Link(e, vertex, 1); }
}

public static unsafe class AcBr
{
  public enum ErrorStatus
  {
    Success = 0,
    InvalidInput = 3,
    BrepChanged = 3008,
    UninitialisedObject = 3021,
  }

  public enum ValidationLevel
  {
    FullValidation,
    NoValidation,
  }

  // Sets the traverser on owner: it visits each of owner's items of class itemClass once, beginning at
  // start (where not null) and wrapping round.
  private static ErrorStatus Set(void* traverser, void* owner, void* start, string itemClass)
  {
    AcBrObject t = AcBrNative.Obj(traverser), o = AcBrNative.Obj(owner);
    ErrorStatus es = o.Check();
    if (es != ErrorStatus.Success)
      return es;
    int[] items = o.Related(itemClass);
    int first = 0;
    if (start != null)
    {
      AcBrObject s = AcBrNative.Obj(start);
      es = s.Check();
      if (es != ErrorStatus.Success)
        return es;
      first = s.Topology == o.Topology ? Array.IndexOf(items, s.Index) : -1;
      if (first < 0)
        return ErrorStatus.InvalidInput;
    }
    t.Fill(o, 0);
    t.Items = items.Skip(first).Concat(items.Take(first)).ToArray();
    t.Position = 0;
    return es;
  }

  private static ErrorStatus Get(void* traverser, void* item)
  {
    AcBrObject t = AcBrNative.Obj(traverser);
    ErrorStatus es = t.Check();
    if (es == ErrorStatus.Success && t.Position >= t.Items.Length)
      es = ErrorStatus.UninitialisedObject;
    if (es == ErrorStatus.Success)
      AcBrNative.Obj(item).Fill(t, t.Items[t.Position]);
    return es;
  }

  public static void traverserInit(AcBrTraverser* t) { AcBrNative.Obj(t).Position = 0; }
  public static void traverserNext(AcBrTraverser* t) { AcBrNative.Obj(t).Position++; }
  public static bool traverserIsDone(AcBrTraverser* t) { return AcBrNative.Obj(t).Position >= AcBrNative.Obj(t).Items.Length; }
  public static bool traverserIsNull(AcBrTraverser* t) { return AcBrNative.Obj(t).IsNull; }
  public static bool traverserIsBrepChanged(AcBrTraverser* t) { return AcBrNative.Obj(t).Changed; }
  public static void traverserSetValidationLevel(AcBrTraverser* t, ValidationLevel level) { AcBrNative.Obj(t).Level = level; }

  public static AcBrBrepComplexTraverser* brepComplexTraverserNew() { return (AcBrBrepComplexTraverser*)AcBrNative.New("AcBrBrepComplexTraverser"); }
  public static ErrorStatus brepComplexTraverserSetBrepAndComplex(AcBrBrepComplexTraverser* t, AcBrBrep* owner, AcBrComplex* start) { return Set(t, owner, start, "AcBrComplex"); }
  public static ErrorStatus brepComplexTraverserGetBrepComplex(AcBrBrepComplexTraverser* t, AcBrComplex* item) { return Get(t, item); }

  public static AcBrBrepShellTraverser* brepShellTraverserNew() { return (AcBrBrepShellTraverser*)AcBrNative.New("AcBrBrepShellTraverser"); }
  public static ErrorStatus brepShellTraverserSetBrepAndShell(AcBrBrepShellTraverser* t, AcBrBrep* owner, AcBrShell* start) { return Set(t, owner, start, "AcBrShell"); }
  public static ErrorStatus brepShellTraverserGetBrepShell(AcBrBrepShellTraverser* t, AcBrShell* item) { return Get(t, item); }

  public static AcBrBrepFaceTraverser* brepFaceTraverserNew() { return (AcBrBrepFaceTraverser*)AcBrNative.New("AcBrBrepFaceTraverser"); }
  public static ErrorStatus brepFaceTraverserSetBrepAndFace(AcBrBrepFaceTraverser* t, AcBrBrep* owner, AcBrFace* start) { return Set(t, owner, start, "AcBrFace"); }
  public static ErrorStatus brepFaceTraverserGetFace(AcBrBrepFaceTraverser* t, AcBrFace* item) { return Get(t, item); }

  public static AcBrBrepEdgeTraverser* brepEdgeTraverserNew() { return (AcBrBrepEdgeTraverser*)AcBrNative.New("AcBrBrepEdgeTraverser"); }
  public static ErrorStatus brepEdgeTraverserSetBrepAndEdge(AcBrBrepEdgeTraverser* t, AcBrBrep* owner, AcBrEdge* start) { return Set(t, owner, start, "AcBrEdge"); }
  public static ErrorStatus brepEdgeTraverserGetEdge(AcBrBrepEdgeTraverser* t, AcBrEdge* item) { return Get(t, item); }

  public static AcBrBrepVertexTraverser* brepVertexTraverserNew() { return (AcBrBrepVertexTraverser*)AcBrNative.New("AcBrBrepVertexTraverser"); }
  public static ErrorStatus brepVertexTraverserSetBrepAndVertex(AcBrBrepVertexTraverser* t, AcBrBrep* owner, AcBrVertex* start) { return Set(t, owner, start, "AcBrVertex"); }
  public static ErrorStatus brepVertexTraverserGetVertex(AcBrBrepVertexTraverser* t, AcBrVertex* item) { return Get(t, item); }

  public static AcBrComplexShellTraverser* complexShellTraverserNew() { return (AcBrComplexShellTraverser*)AcBrNative.New("AcBrComplexShellTraverser"); }
  public static ErrorStatus complexShellTraverserSetComplexAndShell(AcBrComplexShellTraverser* t, AcBrComplex* owner, AcBrShell* start) { return Set(t, owner, start, "AcBrShell"); }
  public static ErrorStatus complexShellTraverserGetShell(AcBrComplexShellTraverser* t, AcBrShell* item) { return Get(t, item); }

  public static AcBrShellFaceTraverser* shellFaceTraverserNew() { return (AcBrShellFaceTraverser*)AcBrNative.New("AcBrShellFaceTraverser"); }
  public static ErrorStatus shellFaceTraverserSetShellAndFace(AcBrShellFaceTraverser* t, AcBrShell* owner, AcBrFace* start) { return Set(t, owner, start, "AcBrFace"); }
  public static ErrorStatus shellFaceTraverserGetFace(AcBrShellFaceTraverser* t, AcBrFace* item) { return Get(t, item); }

  public static AcBrFaceLoopTraverser* faceLoopTraverserNew() { return (AcBrFaceLoopTraverser*)AcBrNative.New("AcBrFaceLoopTraverser"); }
  public static ErrorStatus faceLoopTraverserSetFaceAndLoop(AcBrFaceLoopTraverser* t, AcBrFace* owner, AcBrLoop* start) { return Set(t, owner, start, "AcBrLoop"); }
  public static ErrorStatus faceLoopTraverserGetLoop(AcBrFaceLoopTraverser* t, AcBrLoop* item) { return Get(t, item); }

  public static AcBrLoopEdgeTraverser* loopEdgeTraverserNew() { return (AcBrLoopEdgeTraverser*)AcBrNative.New("AcBrLoopEdgeTraverser"); }
  public static ErrorStatus loopEdgeTraverserSetLoopAndEdge(AcBrLoopEdgeTraverser* t, AcBrLoop* owner, AcBrEdge* start) { return Set(t, owner, start, "AcBrEdge"); }
  public static ErrorStatus loopEdgeTraverserGetEdge(AcBrLoopEdgeTraverser* t, AcBrEdge* item) { return Get(t, item); }

  public static AcBrLoopVertexTraverser* loopVertexTraverserNew() { return (AcBrLoopVertexTraverser*)AcBrNative.New("AcBrLoopVertexTraverser"); }
  public static ErrorStatus loopVertexTraverserSetLoopAndVertex(AcBrLoopVertexTraverser* t, AcBrLoop* owner, AcBrVertex* start) { return Set(t, owner, start, "AcBrVertex"); }
  public static ErrorStatus loopVertexTraverserGetVertex(AcBrLoopVertexTraverser* t, AcBrVertex* item) { return Get(t, item); }

  public static AcBrEdgeLoopTraverser* edgeLoopTraverserNew() { return (AcBrEdgeLoopTraverser*)AcBrNative.New("AcBrEdgeLoopTraverser"); }
  public static ErrorStatus edgeLoopTraverserSetEdgeAndLoop(AcBrEdgeLoopTraverser* t, AcBrEdge* owner, AcBrLoop* start) { return Set(t, owner, start, "AcBrLoop"); }
  public static ErrorStatus edgeLoopTraverserGetLoop(AcBrEdgeLoopTraverser* t, AcBrLoop* item) { return Get(t, item); }

  public static AcBrVertexEdgeTraverser* vertexEdgeTraverserNew() { return (AcBrVertexEdgeTraverser*)AcBrNative.New("AcBrVertexEdgeTraverser"); }
  public static ErrorStatus vertexEdgeTraverserSetVertexAndEdge(AcBrVertexEdgeTraverser* t, AcBrVertex* owner, AcBrEdge* start) { return Set(t, owner, start, "AcBrEdge"); }
  public static ErrorStatus vertexEdgeTraverserGetEdge(AcBrVertexEdgeTraverser* t, AcBrEdge* item) { return Get(t, item); }

  public static AcBrVertexLoopTraverser* vertexLoopTraverserNew() { return (AcBrVertexLoopTraverser*)AcBrNative.New("AcBrVertexLoopTraverser"); }
  public static ErrorStatus vertexLoopTraverserSetVertexAndLoop(AcBrVertexLoopTraverser* t, AcBrVertex* owner, AcBrLoop* start) { return Set(t, owner, start, "AcBrLoop"); }
  public static ErrorStatus vertexLoopTraverserGetLoop(AcBrVertexLoopTraverser* t, AcBrLoop* item) { return Get(t, item); }

  public static AcBrMesh2dElement2dTraverser* mesh2dElement2dTraverserNew() { return (AcBrMesh2dElement2dTraverser*)AcBrNative.New("AcBrMesh2dElement2dTraverser"); }
  public static ErrorStatus mesh2dElement2dTraverserSetMesh2dAndElement2d(AcBrMesh2dElement2dTraverser* t, AcBrMesh2d* owner, AcBrElement2d* start) { return Set(t, owner, start, "AcBrElement2d"); }
  public static ErrorStatus mesh2dElement2dTraverserGetElement2d(AcBrMesh2dElement2dTraverser* t, AcBrElement2d* item) { return Get(t, item); }

  public static AcBrElement2dNodeTraverser* element2dNodeTraverserNew() { return (AcBrElement2dNodeTraverser*)AcBrNative.New("AcBrElement2dNodeTraverser"); }
  public static ErrorStatus element2dNodeTraverserSetElement2dAndNode(AcBrElement2dNodeTraverser* t, AcBrElement2d* owner, AcBrNode* start) { return Set(t, owner, start, "AcBrNode"); }
  public static ErrorStatus element2dNodeTraverserGetNode(AcBrElement2dNodeTraverser* t, AcBrNode* item) { return Get(t, item); }
}
