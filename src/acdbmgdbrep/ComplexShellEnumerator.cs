/*
 * Walks the shells of one complex through a native complex-shell traverser. The constructor binds
 * the traverser to the complex and an optional start shell, and throws on failure. The inherited
 * MoveNext and Reset step it, and Current copies the shell at the current position into a new
 * wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrComplexShellTraverser")]
unsafe public sealed class ComplexShellEnumerator : EnumeratorBase, IEnumerator<Shell> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrComplexShellTraverser* GetImpObj()
  {
    return (AcBrComplexShellTraverser*)UnmanagedObject.ToPointer();
  }
  internal ComplexShellEnumerator(Complex owner, Shell startFrom) : base(new IntPtr(AcBr.complexShellTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrComplexShellTraverser* pthis = GetImpObj();
    // A null startFrom becomes a null pointer. Otherwise the start shell's own native object is
    // passed, so it must wrap a live native shell.
    AcBrShell* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.complexShellTraverserSetComplexAndShell(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Shell Current {
    get {
      AcBr.ErrorStatus errStatus;
      Shell val = new Shell();
      AcBrComplexShellTraverser* pthis = GetImpObj();
      AcBrShell* arg2 = val.GetImpObj();
      errStatus = AcBr.complexShellTraverserGetShell(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
