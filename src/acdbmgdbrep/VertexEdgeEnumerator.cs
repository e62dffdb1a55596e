/*
 * Walks the edges that meet at a vertex through a native vertex-edge traverser. The constructor
 * binds the traverser to the vertex and an optional start edge, and throws on failure. The
 * inherited MoveNext and Reset advance it, and Current wraps the edge at the current position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrVertexEdgeTraverser")]
unsafe public sealed class VertexEdgeEnumerator : EnumeratorBase, IEnumerator<Edge> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrVertexEdgeTraverser* GetImpObj()
  {
    return (AcBrVertexEdgeTraverser*)UnmanagedObject.ToPointer();
  }
  internal VertexEdgeEnumerator(Vertex owner, Edge startFrom) : base(new IntPtr(AcBr.vertexEdgeTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrVertexEdgeTraverser* pthis = GetImpObj();
    AcBrEdge* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.vertexEdgeTraverserSetVertexAndEdge(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Edge Current {
    get {
      AcBr.ErrorStatus errStatus;
      // A new Edge is created on every read and filled natively, so each read returns a separate
      // managed object; a failed status throws.
      Edge val = new Edge();
      AcBrVertexEdgeTraverser* pthis = GetImpObj();
      AcBrEdge* arg2 = val.GetImpObj();
      errStatus = AcBr.vertexEdgeTraverserGetEdge(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
