/*
 * Walks the loops of a face through a native face-loop traverser. The constructor binds the
 * traverser to the face and an optional start loop, and throws on any failed status. The inherited
 * MoveNext and Reset move it, and Current copies the loop at the current position into a new
 * BoundaryLoop.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrFaceLoopTraverser")]
unsafe public sealed class FaceLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrFaceLoopTraverser* GetImpObj()
  {
    return (AcBrFaceLoopTraverser*)UnmanagedObject.ToPointer();
  }
  internal FaceLoopEnumerator(Face owner, BoundaryLoop startFrom) : base(new IntPtr(AcBr.faceLoopTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrFaceLoopTraverser* pthis = GetImpObj();
    // Without a start loop, a null pointer is sent and the native call chooses where the walk
    // begins.
    AcBrLoop* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.faceLoopTraverserSetFaceAndLoop(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public BoundaryLoop Current {
    get {
      AcBr.ErrorStatus errStatus;
      BoundaryLoop val = new BoundaryLoop();
      AcBrFaceLoopTraverser* pthis = GetImpObj();
      AcBrLoop* arg2 = val.GetImpObj();
      errStatus = AcBr.faceLoopTraverserGetLoop(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
