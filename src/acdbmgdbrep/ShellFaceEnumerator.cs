/*
 * Walks the faces of a shell through a native shell-face traverser. Construction binds it to the
 * shell and an optional start face, the inherited MoveNext and Reset move the native position, and
 * Current returns the face at that position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrShellFaceTraverser")]
unsafe public sealed class ShellFaceEnumerator : EnumeratorBase, IEnumerator<Face> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrShellFaceTraverser* GetImpObj()
  {
    return (AcBrShellFaceTraverser*)UnmanagedObject.ToPointer();
  }
  /// <summary>
  /// Creates the native traverser for the base with autoDelete true, then binds it. A status other
  /// than Success throws before the enumerator is usable.
  /// </summary>
  internal ShellFaceEnumerator(Shell owner, Face startFrom) : base(new IntPtr(AcBr.shellFaceTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrShellFaceTraverser* pthis = GetImpObj();
    AcBrFace* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.shellFaceTraverserSetShellAndFace(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Face Current {
    get {
      AcBr.ErrorStatus errStatus;
      Face val = new Face();
      AcBrShellFaceTraverser* pthis = GetImpObj();
      AcBrFace* arg2 = val.GetImpObj();
      errStatus = AcBr.shellFaceTraverserGetFace(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
