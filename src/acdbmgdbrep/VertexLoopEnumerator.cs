/*
 * Walks the loops that pass through a vertex, using a native vertex-loop traverser. The
 * constructor binds the traverser to the vertex and an optional start loop, and throws on failure.
 * The inherited MoveNext and Reset step it, and Current copies the loop at the current position
 * into a new BoundaryLoop.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrVertexLoopTraverser")]
unsafe public sealed class VertexLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  /// <summary>
  /// Hides the base GetImpObj and reinterprets the same stored pointer as the vertex-loop traverser
  /// type that the vertexLoopTraverser calls expect.
  /// </summary>
  internal new AcBrVertexLoopTraverser* GetImpObj()
  {
    return (AcBrVertexLoopTraverser*)UnmanagedObject.ToPointer();
  }
  internal VertexLoopEnumerator(Vertex owner, BoundaryLoop startFrom) : base(new IntPtr(AcBr.vertexLoopTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrVertexLoopTraverser* pthis = GetImpObj();
    AcBrLoop* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.vertexLoopTraverserSetVertexAndLoop(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public BoundaryLoop Current {
    get {
      AcBr.ErrorStatus errStatus;
      BoundaryLoop val = new BoundaryLoop();
      AcBrVertexLoopTraverser* pthis = GetImpObj();
      AcBrLoop* arg2 = val.GetImpObj();
      errStatus = AcBr.vertexLoopTraverserGetLoop(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
