/*
 * Walks the nodes of an Element2d through a native node traverser. The constructor binds the
 * traverser to the element and an optional start node, and throws on a failed status. The
 * inherited MoveNext and Reset advance it, and Current wraps the node at the current position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation {
[Wrapper("AcBrElement2dNodeTraverser")]
unsafe public sealed class Element2dNodeEnumerator : EnumeratorBase, IEnumerator<Node> {
  protected sealed override object IEnumeratorCurrent {
    get {
      return Current;
    }
  }
  /// <summary>
  /// Hides the base GetImpObj and reads the same stored pointer as the node-traverser type that the
  /// element2dNodeTraverser calls take.
  /// </summary>
  internal new AcBrElement2dNodeTraverser* GetImpObj()
  {
    return (AcBrElement2dNodeTraverser*)UnmanagedObject.ToPointer();
  }
  internal Element2dNodeEnumerator(Element2d owner, Node startFrom) : base(new IntPtr(AcBr.element2dNodeTraverserNew()), true)
  {
    AcBr.ErrorStatus errStatus;
    AcBrElement2dNodeTraverser* pthis = GetImpObj();
    AcBrNode* arg2 = startFrom == null ? null : startFrom.GetImpObj();
    errStatus = AcBr.element2dNodeTraverserSetElement2dAndNode(pthis, owner.GetImpObj(), arg2);
    if (errStatus != AcBr.ErrorStatus.Success)
      throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
    GC.KeepAlive(this);
  }
  public Node Current {
    get {
      AcBr.ErrorStatus errStatus;
      Node val = new Node();
      AcBrElement2dNodeTraverser* pthis = GetImpObj();
      AcBrNode* arg2 = val.GetImpObj();
      errStatus = AcBr.element2dNodeTraverserGetNode(pthis, arg2);
      if (errStatus != AcBr.ErrorStatus.Success)
        throw new Autodesk.AutoCAD.BoundaryRepresentation.Exception((ErrorStatus)errStatus);
      GC.KeepAlive(this);
      return val;
    }
  }
}
}
