/*
 * Walks the vertices of a BoundaryLoop through a native loop-vertex traverser. The constructor
 * binds the traverser to the loop and an optional start vertex, and throws on failure. The
 * inherited MoveNext and Reset advance it, and Current copies the vertex at the current position
 * into a new Vertex.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrLoopVertexTraverser")]
unsafe public sealed class LoopVertexEnumerator : EnumeratorBase, IEnumerator<Vertex> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrLoopVertexTraverser* GetImpObj()
  {
    return (AcBrLoopVertexTraverser*)UnmanagedObject.ToPointer();
  }
  internal LoopVertexEnumerator(BoundaryLoop owner, Vertex startFrom) : base(new IntPtr(AcBr.loopVertexTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrLoopVertexTraverser* pthis = GetImpObj();
    AcBrVertex* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.loopVertexTraverserSetLoopAndVertex(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    // Keeps the wrapper that owns the native traverser reachable until the binding call has
    // finished with its pointer.
    GC.KeepAlive(this);
  }
  public Vertex Current {
    get {
      AcBr.ErrorStatus errStatus;
      Vertex val = new Vertex();
      AcBrLoopVertexTraverser* pthis = GetImpObj();
      AcBrVertex* arg2 = val.GetImpObj();
      errStatus = AcBr.loopVertexTraverserGetVertex(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
