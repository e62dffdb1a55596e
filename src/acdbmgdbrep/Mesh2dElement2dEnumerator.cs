/*
 * Walks the Element2d entries of a Mesh2d through a native traverser. The constructor binds the
 * traverser to the mesh and an optional start element, and throws on a failed status. The
 * inherited MoveNext and Reset step it, and Current copies the element at the current position
 * into a new Element2d wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrMesh2dElement2dTraverser")]
unsafe public sealed class Mesh2dElement2dEnumerator : EnumeratorBase, IEnumerator<Element2d> {
  /// <summary>
  /// Gives the non-generic IEnumerator.Current, which is routed through the base class, the same
  /// Element2d that the typed Current builds, returned as object.
  /// </summary>
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  internal new AcBrMesh2dElement2dTraverser* GetImpObj()
  {
    return (AcBrMesh2dElement2dTraverser*)UnmanagedObject.ToPointer();
  }
  internal Mesh2dElement2dEnumerator(Mesh2d owner, Element2d startFrom) : base(new IntPtr(AcBr.mesh2dElement2dTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrMesh2dElement2dTraverser* pthis = GetImpObj();
    AcBrElement2d* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.mesh2dElement2dTraverserSetMesh2dAndElement2d(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Element2d Current {
    get {
      AcBr.ErrorStatus errStatus;
      Element2d val = new Element2d();
      AcBrMesh2dElement2dTraverser* pthis = GetImpObj();
      AcBrElement2d* arg2 = val.GetImpObj();
      errStatus = AcBr.mesh2dElement2dTraverserGetElement2d(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
