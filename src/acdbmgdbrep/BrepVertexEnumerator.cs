/*
 * Walks the vertices of a Brep through a native vertex traverser. Construction binds it to the
 * Brep and an optional start vertex, the inherited MoveNext and Reset move through it, and Current
 * wraps the vertex at the current position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrBrepVertexTraverser")]
unsafe public sealed class BrepVertexEnumerator : EnumeratorBase, IEnumerator<Vertex> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrBrepVertexTraverser* GetImpObj()
  {
    return (AcBrBrepVertexTraverser*)UnmanagedObject.ToPointer();
  }
  /// <summary>
  /// The base class is handed a newly created native traverser with autoDelete true, and only
  /// afterwards is it bound to the owner. A non-Success status throws before the enumerator can be
  /// used.
  /// </summary>
  internal BrepVertexEnumerator(Brep owner, Vertex startFrom) : base(new IntPtr(AcBr.brepVertexTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrBrepVertexTraverser* pthis = GetImpObj();
    AcBrVertex* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.brepVertexTraverserSetBrepAndVertex(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Vertex Current {
    get {
      AcBr.ErrorStatus errStatus;
      Vertex val = new Vertex();
      AcBrBrepVertexTraverser* pthis = GetImpObj();
      AcBrVertex* arg2 = val.GetImpObj();
      errStatus = AcBr.brepVertexTraverserGetVertex(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
