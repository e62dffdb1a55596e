/*
 * Walks the loops that use a given edge, through a native edge-loop traverser. The constructor
 * binds the traverser to the edge and an optional start loop, the inherited MoveNext and Reset
 * advance it, and Current returns the loop at that position as a BoundaryLoop.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrEdgeLoopTraverser")]
unsafe public sealed class EdgeLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrEdgeLoopTraverser* GetImpObj()
  {
    return (AcBrEdgeLoopTraverser*)UnmanagedObject.ToPointer();
  }
  internal EdgeLoopEnumerator(Edge owner, BoundaryLoop startFrom) : base(new IntPtr(AcBr.edgeLoopTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrEdgeLoopTraverser* pthis = GetImpObj();
    AcBrLoop* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.edgeLoopTraverserSetEdgeAndLoop(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public BoundaryLoop Current {
    get {
      AcBr.ErrorStatus errStatus;
      // Each read allocates a new BoundaryLoop and lets the native call fill its native loop
      // object. A status other than Success throws rather than returning an empty wrapper.
      BoundaryLoop val = new BoundaryLoop();
      AcBrEdgeLoopTraverser* pthis = GetImpObj();
      AcBrLoop* arg2 = val.GetImpObj();
      errStatus = AcBr.edgeLoopTraverserGetLoop(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
