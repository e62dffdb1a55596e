/*
 * Walks the faces of a Brep through a native face traverser. The constructor creates and binds the
 * traverser, with an optional start face, and throws on any failed status. The inherited MoveNext
 * and Reset advance it, and Current wraps the face at the current position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrBrepFaceTraverser")]
unsafe public sealed class BrepFaceEnumerator : EnumeratorBase, IEnumerator<Face> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrBrepFaceTraverser* GetImpObj()
  {
    return (AcBrBrepFaceTraverser*)UnmanagedObject.ToPointer();
  }
  internal BrepFaceEnumerator(Brep owner, Face startFrom) : base(new IntPtr(AcBr.brepFaceTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrBrepFaceTraverser* pthis = GetImpObj();
    AcBrFace* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.brepFaceTraverserSetBrepAndFace(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    // Keeps this wrapper, which was created with autoDelete set, reachable until the native
    // binding call above has returned.
    GC.KeepAlive(this);
  }
  public Face Current {
    get {
      AcBr.ErrorStatus errStatus;
      Face val = new Face();
      AcBrBrepFaceTraverser* pthis = GetImpObj();
      AcBrFace* arg2 = val.GetImpObj();
      errStatus = AcBr.brepFaceTraverserGetFace(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
