/*
 * Walks the complexes of a Brep through a native traverser object. The constructor creates the
 * traverser and binds it to the owning Brep and an optional start complex. The inherited MoveNext
 * and Reset then move its position, and Current copies the complex at that position into a new
 * Complex wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrBrepComplexTraverser")]
unsafe public sealed class BrepComplexEnumerator : EnumeratorBase, IEnumerator<Complex> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrBrepComplexTraverser* GetImpObj()
  {
    return (AcBrBrepComplexTraverser*)UnmanagedObject.ToPointer();
  }
  /// <summary>
  /// A null startFrom is passed on as a null pointer, and the native binding call handles that
  /// case. Any status other than Success throws, so the constructor never returns an enumerator
  /// that is only partly bound.
  /// </summary>
  internal BrepComplexEnumerator(Brep owner, Complex startFrom) : base(new IntPtr(AcBr.brepComplexTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrBrepComplexTraverser* pthis = GetImpObj();
    AcBrComplex* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.brepComplexTraverserSetBrepAndComplex(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Complex Current {
    get {
      AcBr.ErrorStatus errStatus;
      Complex val = new Complex();
      AcBrBrepComplexTraverser* pthis = GetImpObj();
      AcBrComplex* arg2 = val.GetImpObj();
      errStatus = AcBr.brepComplexTraverserGetBrepComplex(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
