/*
 * Walks the edges of a BoundaryLoop through a native loop-edge traverser. Construction binds it to
 * the loop and an optional start edge, the inherited MoveNext and Reset step it, and Current wraps
 * the edge at the current position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrLoopEdgeTraverser")]
unsafe public sealed class LoopEdgeEnumerator : EnumeratorBase, IEnumerator<Edge> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrLoopEdgeTraverser* GetImpObj()
  {
    return (AcBrLoopEdgeTraverser*)UnmanagedObject.ToPointer();
  }
  internal LoopEdgeEnumerator(BoundaryLoop owner, Edge startFrom) : base(new IntPtr(AcBr.loopEdgeTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrLoopEdgeTraverser* pthis = GetImpObj();
    AcBrEdge* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.loopEdgeTraverserSetLoopAndEdge(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Edge Current {
    get {
      AcBr.ErrorStatus errStatus;
      Edge val = new Edge();
      AcBrLoopEdgeTraverser* pthis = GetImpObj();
      AcBrEdge* arg2 = val.GetImpObj();
      // Fills the newly made Edge's native object from the traverser's current position. A failing
      // status throws, so no unfilled wrapper is ever returned.
      errStatus = AcBr.loopEdgeTraverserGetEdge(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
