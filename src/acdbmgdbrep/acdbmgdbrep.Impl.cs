/*
 * Exposes native boundary-representation traversers as .NET enumerators. EnumeratorBase keeps the
 * shared stepping logic: a before-first flag lets the first MoveNext accept the traverser's
 * starting position, and every later call advances the native traverser. Each sealed subclass
 * reads the same unmanaged pointer as its own traverser type. Its typed Current builds a new
 * managed wrapper, has the native side fill it, and turns a nonzero status into an exception.
 * GC.KeepAlive after each native call keeps the wrapper, and so its unmanaged object, alive until
 * the call has returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.BoundaryRepresentation;
#pragma warning disable 1591

namespace std
{

/// <summary>
/// For interop only the byte size counts: Size=24 makes the struct 24 bytes long, although its one
/// long field covers only 8.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=24)]
internal unsafe struct bad_array_new_length
{
  private long vl;
}

}

namespace Autodesk.AutoCAD.BoundaryRepresentation
{

[Wrapper("AcBrTraverser")]
public abstract unsafe partial class EnumeratorBase : RXObject, IEnumerator
{
  /// <summary>
  /// Casts the wrapper's UnmanagedObject handle to the base traverser pointer. Subclasses hide this
  /// with a same-named method that returns their own traverser type from the same handle. Calls
  /// made inside EnumeratorBase still use this base version.
  /// </summary>
  internal AcBrTraverser* GetImpObj()
  {
    var ret = (AcBrTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Asks the native traverser whether it is null; the value comes straight from that call and is
  /// not cached.
  /// </summary>
  public bool IsNull
  {
    // The native result arrives as a one-byte boolean, so the return is marshalled as U1 and not
    // as the default four-byte Win32 BOOL.
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      var ret = AcBr__TraverserIsNull(GetImpObj());
      GC.KeepAlive(this);
      return ret;
    }
  }

  /// <summary>
  /// Returns the native traverser's brep-changed flag on each read; no managed state is involved.
  /// </summary>
  public bool BrepChanged
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      var ret = AcBr__TraverserBrepChanged(GetImpObj());
      GC.KeepAlive(this);
      return ret;
    }
  }

  /// <summary>
  /// A new enumerator must start with m_beforeFirst set, or its first item would be skipped.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public virtual bool MoveNext()
  {
    // The first call after construction or Reset only clears the flag and leaves the native
    // position alone, so the starting item counts as the first element. Over three faces, calls
    // one to three return true for faces one, two and three, and the fourth call advances to done
    // and returns false.
    if (m_beforeFirst)
      m_beforeFirst = false;
    else
      AcBr__TraverserNext(GetImpObj());
    // Done is checked on both branches, so a traversal with no items returns false on the very
    // first call and Current is never meant to be read.
    var ret = !AcBr__TraverserDone(GetImpObj());
    // Keeps this object alive past both native calls, so its unmanaged traverser cannot be
    // finalized while the pointer is in use.
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Rewinds the traverser for a new pass with foreach or manual MoveNext.
  /// </summary>
  public virtual void Reset()
  {
    // The flag is set again so that the next MoveNext accepts the rewound first item. Without it,
    // that call would advance at once and drop the first element.
    m_beforeFirst = true;
    AcBr__TraverserReset(GetImpObj());
    GC.KeepAlive(this);
  }
}

[Wrapper("AcBrBrepComplexTraverser")]
public sealed unsafe partial class BrepComplexEnumerator : EnumeratorBase, IEnumerator<Complex>
{
  /// <summary>
  /// Sends the untyped IEnumerator.Current to the typed getter, so both paths run the same native
  /// fetch and error check.
  /// </summary>
  protected sealed override object IEnumeratorCurrent { get => Current; }
  /// <summary>
  /// Uses the same handle as the base method, typed as the complex traverser that the current-item
  /// call expects.
  /// </summary>
  internal AcBrBrepComplexTraverser* GetImpObj()
  {
    var ret = (AcBrBrepComplexTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Each read allocates a new Complex and has the native side write the current item into it, so
  /// two reads return two separate managed objects.
  /// </summary>
  public Complex Current
  {
    get
    {
      var ret0 = new Complex();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      // The native call fills the new wrapper's unmanaged object in place and returns only a
      // status code.
      ret = AcBr__BrepComplexTraverserCurrentItem(pthis, imp);
      // Any nonzero AcBr status is cast by its numeric value to the Runtime ErrorStatus and
      // thrown, so no half-filled wrapper is returned.
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      // Reached only on success; it keeps this enumerator alive until the native call that used
      // pthis has finished.
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrBrepShellTraverser")]
public sealed unsafe partial class BrepShellEnumerator : EnumeratorBase, IEnumerator<Shell>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrBrepShellTraverser* GetImpObj()
  {
    var ret = (AcBrBrepShellTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Same fetch as the complex enumerator, but yields a new Shell for each read of the brep's
  /// current shell.
  /// </summary>
  public Shell Current
  {
    get
    {
      var ret0 = new Shell();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__BrepShellTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrBrepFaceTraverser")]
public sealed unsafe partial class BrepFaceEnumerator : EnumeratorBase, IEnumerator<Face>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrBrepFaceTraverser* GetImpObj()
  {
    var ret = (AcBrBrepFaceTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Fills a new Face from the brep-level face traverser; a nonzero status throws before the face
  /// is returned.
  /// </summary>
  public Face Current
  {
    get
    {
      var ret0 = new Face();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__BrepFaceTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrBrepEdgeTraverser")]
public sealed unsafe partial class BrepEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrBrepEdgeTraverser* GetImpObj()
  {
    var ret = (AcBrBrepEdgeTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Fills a new Edge from the brep-level edge traverser, following the same allocate, fill, check
  /// order.
  /// </summary>
  public Edge Current
  {
    get
    {
      var ret0 = new Edge();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__BrepEdgeTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrBrepVertexTraverser")]
public sealed unsafe partial class BrepVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrBrepVertexTraverser* GetImpObj()
  {
    var ret = (AcBrBrepVertexTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Fills a new Vertex from the brep-level vertex traverser; each read creates a new wrapper.
  /// </summary>
  public Vertex Current
  {
    get
    {
      var ret0 = new Vertex();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__BrepVertexTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrComplexShellTraverser")]
public sealed unsafe partial class ComplexShellEnumerator : EnumeratorBase, IEnumerator<Shell>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrComplexShellTraverser* GetImpObj()
  {
    var ret = (AcBrComplexShellTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Walks the shells of a complex; the wrapper type is Shell, as in BrepShellEnumerator, but the
  /// native fetch differs.
  /// </summary>
  public Shell Current
  {
    get
    {
      var ret0 = new Shell();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__ComplexShellTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrEdgeLoopTraverser")]
public sealed unsafe partial class EdgeLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrEdgeLoopTraverser* GetImpObj()
  {
    var ret = (AcBrEdgeLoopTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new BoundaryLoop for the current loop at the edge, filled by the edge-loop traverser.
  /// </summary>
  public BoundaryLoop Current
  {
    get
    {
      var ret0 = new BoundaryLoop();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__EdgeLoopTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrElement2dNodeTraverser")]
public sealed unsafe partial class Element2dNodeEnumerator : EnumeratorBase, IEnumerator<Node>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrElement2dNodeTraverser* GetImpObj()
  {
    var ret = (AcBrElement2dNodeTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new Node for the current node of a 2d element; a nonzero status throws.
  /// </summary>
  public Node Current
  {
    get
    {
      var ret0 = new Node();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__Element2dNodeTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrFaceLoopTraverser")]
public sealed unsafe partial class FaceLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrFaceLoopTraverser* GetImpObj()
  {
    var ret = (AcBrFaceLoopTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new BoundaryLoop from the face-loop traverser, using the same pattern as the edge and
  /// vertex loop enumerators.
  /// </summary>
  public BoundaryLoop Current
  {
    get
    {
      var ret0 = new BoundaryLoop();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__FaceLoopTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrLoopEdgeTraverser")]
public sealed unsafe partial class LoopEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrLoopEdgeTraverser* GetImpObj()
  {
    var ret = (AcBrLoopEdgeTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new Edge for the loop's current edge; reads made before the first MoveNext reach the
  /// native side unchecked.
  /// </summary>
  public Edge Current
  {
    get
    {
      var ret0 = new Edge();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__LoopEdgeTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrLoopVertexTraverser")]
public sealed unsafe partial class LoopVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrLoopVertexTraverser* GetImpObj()
  {
    var ret = (AcBrLoopVertexTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new Vertex for the loop's current vertex, filled by the loop-vertex traverser.
  /// </summary>
  public Vertex Current
  {
    get
    {
      var ret0 = new Vertex();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__LoopVertexTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrMesh2dElement2dTraverser")]
public sealed unsafe partial class Mesh2dElement2dEnumerator : EnumeratorBase, IEnumerator<Element2d>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrMesh2dElement2dTraverser* GetImpObj()
  {
    var ret = (AcBrMesh2dElement2dTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new Element2d for the current element of a 2d mesh; the status check is the same as
  /// in the other enumerators.
  /// </summary>
  public Element2d Current
  {
    get
    {
      var ret0 = new Element2d();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__Mesh2dElement2dTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrShellFaceTraverser")]
public sealed unsafe partial class ShellFaceEnumerator : EnumeratorBase, IEnumerator<Face>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrShellFaceTraverser* GetImpObj()
  {
    var ret = (AcBrShellFaceTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new Face for the shell's current face from the shell-face traverser.
  /// </summary>
  public Face Current
  {
    get
    {
      var ret0 = new Face();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__ShellFaceTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrVertexLoopTraverser")]
public sealed unsafe partial class VertexLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrVertexLoopTraverser* GetImpObj()
  {
    var ret = (AcBrVertexLoopTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new BoundaryLoop for the vertex's current loop; only the native function differs from
  /// the other loop enumerators.
  /// </summary>
  public BoundaryLoop Current
  {
    get
    {
      var ret0 = new BoundaryLoop();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__VertexLoopTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

[Wrapper("AcBrVertexEdgeTraverser")]
public sealed unsafe partial class VertexEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
{
  protected sealed override object IEnumeratorCurrent { get => Current; }
  internal AcBrVertexEdgeTraverser* GetImpObj()
  {
    var ret = (AcBrVertexEdgeTraverser*)this.UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Yields a new Edge for the current edge at the vertex; a nonzero status throws and returns
  /// nothing.
  /// </summary>
  public Edge Current
  {
    get
    {
      var ret0 = new Edge();
      AcBr.ErrorStatus ret;
      var pthis = GetImpObj();
      var imp = ret0.GetImpObj();
      ret = AcBr__VertexEdgeTraverserCurrentItem(pthis, imp);
      if (ret != 0)
        throw new Autodesk.AutoCAD.Runtime.Exception((Autodesk.AutoCAD.Runtime.ErrorStatus)ret);
      GC.KeepAlive(this);
      return ret0;
    }
  }
}

}
#pragma warning restore 1591
