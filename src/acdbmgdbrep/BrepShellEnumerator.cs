/*
 * Walks the shells of a Brep through a native shell traverser. It is bound at construction to the
 * Brep and an optional start shell. The inherited MoveNext and Reset drive the native position,
 * and Current copies the shell found there into a new Shell.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrBrepShellTraverser")]
unsafe public sealed class BrepShellEnumerator : EnumeratorBase, IEnumerator<Shell> {
  /// <summary>
  /// Implements the base class's abstract property, so the non-generic IEnumerator.Current returns
  /// the same typed Shell that Current builds, typed as object.
  /// </summary>
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrBrepShellTraverser* GetImpObj()
  {
    return (AcBrBrepShellTraverser*)UnmanagedObject.ToPointer();
  }
  internal BrepShellEnumerator(Brep owner, Shell startFrom) : base(new IntPtr(AcBr.brepShellTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrBrepShellTraverser* pthis = GetImpObj();
    AcBrShell* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.brepShellTraverserSetBrepAndShell(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Shell Current {
    get {
      AcBr.ErrorStatus errStatus;
      Shell val = new Shell();
      AcBrBrepShellTraverser* pthis = GetImpObj();
      AcBrShell* arg2 = val.GetImpObj();
      errStatus = AcBr.brepShellTraverserGetBrepShell(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
