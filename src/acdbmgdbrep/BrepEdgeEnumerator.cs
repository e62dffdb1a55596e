/*
 * Walks the edges of a Brep through a native edge traverser. Construction creates the traverser
 * and binds it to the Brep and an optional start edge. The inherited MoveNext and Reset step the
 * native position, and Current reads the edge at that position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrBrepEdgeTraverser")]
unsafe public sealed class BrepEdgeEnumerator : EnumeratorBase, IEnumerator<Edge> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrBrepEdgeTraverser* GetImpObj()
  {
    return (AcBrBrepEdgeTraverser*)UnmanagedObject.ToPointer();
  }
  internal BrepEdgeEnumerator(Brep owner, Edge startFrom) : base(new IntPtr(AcBr.brepEdgeTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrBrepEdgeTraverser* pthis = GetImpObj();
    AcBrEdge* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.brepEdgeTraverserSetBrepAndEdge(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Edge Current {
    get {
      AcBr.ErrorStatus errStatus;
      // Every read builds a new Edge wrapper and has the traverser fill its native object.
      // Repeated reads at one position therefore give distinct managed objects, and a failing
      // status throws instead of returning.
      Edge val = new Edge();
      AcBrBrepEdgeTraverser* pthis = GetImpObj();
      AcBrEdge* arg2 = val.GetImpObj();
      errStatus = AcBr.brepEdgeTraverserGetEdge(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
