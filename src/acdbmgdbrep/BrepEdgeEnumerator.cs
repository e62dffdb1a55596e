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
  public Edge Current {
    get {
      AcBr.ErrorStatus errStatus;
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
