using System.Collections;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{

  /// <summary>
  /// P/Invoke entry points into acdbmgdbr. Boolean queries come back as a byte, and callers treat
  /// any nonzero value as true.
  /// </summary>
  internal static unsafe class TraverserNativeMethods
  {
    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe byte acbrTraverserIsNull(
      AcBrTraverser* pThis);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe byte acbrTraverserBrepChanged(
      AcBrTraverser* pThis);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe byte acbrTraverserMoveNext(
      AcBrTraverser* pThis);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe void acbrTraverserReset(
      AcBrTraverser* pThis);

    /// <summary>
    /// Each GetCurrent call fills the native object behind the entity pointer passed in and returns
    /// a status. The caller must pass an entity that already wraps its own native object.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrBrepComplexTraverserGetCurrent(
      AcBrBrepComplexTraverser* pThis,
      AcBrComplex* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrBrepShellTraverserGetCurrent(
      AcBrBrepShellTraverser* pThis,
      AcBrShell* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrBrepFaceTraverserGetCurrent(
      AcBrBrepFaceTraverser* pThis,
      AcBrFace* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrBrepEdgeTraverserGetCurrent(
      AcBrBrepEdgeTraverser* pThis,
      AcBrEdge* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrBrepVertexTraverserGetCurrent(
      AcBrBrepVertexTraverser* pThis,
      AcBrVertex* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrComplexShellTraverserGetCurrent(
      AcBrComplexShellTraverser* pThis,
      AcBrShell* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrEdgeLoopTraverserGetCurrent(
      AcBrEdgeLoopTraverser* pThis,
      AcBrLoop* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrElement2dNodeTraverserGetCurrent(
      AcBrElement2dNodeTraverser* pThis,
      AcBrNode* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrFaceLoopTraverserGetCurrent(
      AcBrFaceLoopTraverser* pThis,
      AcBrLoop* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrLoopEdgeTraverserGetCurrent(
      AcBrLoopEdgeTraverser* pThis,
      AcBrEdge* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrLoopVertexTraverserGetCurrent(
      AcBrLoopVertexTraverser* pThis,
      AcBrVertex* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrMesh2dElement2dTraverserGetCurrent(
      AcBrMesh2dElement2dTraverser* pThis,
      AcBrElement2d* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrShellFaceTraverserGetCurrent(
      AcBrShellFaceTraverser* pThis,
      AcBrFace* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrVertexLoopTraverserGetCurrent(
      AcBrVertexLoopTraverser* pThis,
      AcBrLoop* entity);

    [System.Runtime.InteropServices.DllImport("acdbmgdbr")]
    internal static extern unsafe AcBr.ErrorStatus acbrVertexEdgeTraverserGetCurrent(
      AcBrVertexEdgeTraverser* pThis,
      AcBrEdge* entity);
  }

  ///////////////////////////////////////////////////////////////////////////
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrTraverser")]
  public abstract partial class EnumeratorBase :
    Autodesk.AutoCAD.Runtime.RXObject,
    System.Collections.IEnumerator
  {
    /// <summary>
    /// Untyped view of the native traverser. Each derived enumerator hides this with a method that
    /// casts the same pointer to its own traverser type.
    /// </summary>
    internal unsafe AcBrTraverser* GetImpObj()
    {
      return (AcBrTraverser*)UnmanagedObject.ToPointer();
    }

    public unsafe bool IsNull
    {
      [return: System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        // Nonzero means there is no current element. MoveNext uses the same test to detect the
        // end.
        return TraverserNativeMethods.acbrTraverserIsNull(GetImpObj()) != 0;
      }
    }

    public unsafe bool BrepChanged
    {
      [return: System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        // Only reports the native changed flag. MoveNext and Current do not consult it.
        return TraverserNativeMethods.acbrTraverserBrepChanged(GetImpObj()) != 0;
      }
    }

    /// <summary>
    /// Follows the IEnumerator contract. The first call does not step, because the native traverser
    /// already starts on its first element. For an empty set the first call returns false, since
    /// IsNull is already true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.
      InteropServices.UnmanagedType.U1)]
    public virtual unsafe bool MoveNext()
    {
      // Reset sets m_beforeFirst again. Clearing it here means every later call steps exactly
      // once.
      if (m_beforeFirst)
        m_beforeFirst = false;
      else
        TraverserNativeMethods.acbrTraverserMoveNext(GetImpObj());
      // The step has no result of its own. Only the IsNull test after it decides whether an
      // element is available.
      return (TraverserNativeMethods.acbrTraverserIsNull(GetImpObj()) == 0);
    }

    /// <summary>
    /// The flag must be restored along with the native reset. Otherwise the first MoveNext
    /// afterwards would step past the first element.
    /// </summary>
    public virtual unsafe void Reset()
    {
      m_beforeFirst = true;
      TraverserNativeMethods.acbrTraverserReset(GetImpObj());
    }
  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Complexs in a Brep.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepComplexTraverser")]
  public sealed class BrepComplexEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Complex>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      // The non-generic IEnumerator.Current goes through the typed Current, so it also builds a
      // new entity and can throw.
      get
      {
        return Current;
      }
    }

    /// <summary>
    /// Same pointer as the base GetImpObj, cast to the traverser type the native GetCurrent call
    /// expects. This hides the base method.
    /// </summary>
    internal unsafe AcBrBrepComplexTraverser* GetImpObj()
    {
      return (AcBrBrepComplexTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Complex at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Complex Current
    {
      get
      {
        ErrorStatus es;
        // A fresh Complex is created on every read, so two reads of Current give two separate
        // objects.
        Complex entity = new Complex();
        // The native call fills the entity's own native object. The enumerator keeps no reference
        // to the entity.
        es = (ErrorStatus)TraverserNativeMethods.acbrBrepComplexTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // Any status other than OK becomes an exception, so a caller never gets an entity the
        // native call failed to fill. Read Current only after MoveNext has returned true.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Shells in a Brep.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepShellTraverser")]
  public sealed class BrepShellEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Shell>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    /// <summary>
    /// Typed view of the same pointer, matching the Brep-level shell traverser.
    /// </summary>
    internal unsafe AcBrBrepShellTraverser* GetImpObj()
    {
      return (AcBrBrepShellTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Shell at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Shell Current
    {
      get
      {
        ErrorStatus es;
        // New Shell per read. ComplexShellEnumerator yields the same type, but from a Complex and
        // through a different native call.
        Shell entity = new Shell();
        es = (ErrorStatus)TraverserNativeMethods.acbrBrepShellTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A failed read throws, so no unfilled Shell is returned.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Faces in a Brep.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepFaceTraverser")]
  public sealed class BrepFaceEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Face>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    /// <summary>
    /// Typed view of the same pointer, matching the Brep-level face traverser.
    /// </summary>
    internal unsafe AcBrBrepFaceTraverser* GetImpObj()
    {
      return (AcBrBrepFaceTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Face at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Face Current
    {
      get
      {
        ErrorStatus es;
        // New Face per read. ShellFaceEnumerator yields the same type through a different native
        // traverser.
        Face entity = new Face();
        es = (ErrorStatus)TraverserNativeMethods.acbrBrepFaceTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Face.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Edges in a Brep.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepEdgeTraverser")]
  public sealed class BrepEdgeEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Edge>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrBrepEdgeTraverser* GetImpObj()
    {
      return (AcBrBrepEdgeTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Edge at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Edge Current
    {
      get
      {
        ErrorStatus es;
        // New Edge per read. LoopEdgeEnumerator and VertexEdgeEnumerator yield the same type from
        // other owners.
        Edge entity = new Edge();
        es = (ErrorStatus)TraverserNativeMethods.acbrBrepEdgeTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Edge.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Vertices in a Brep.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrBrepVertexTraverser")]
  public sealed class BrepVertexEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Vertex>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrBrepVertexTraverser* GetImpObj()
    {
      return (AcBrBrepVertexTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Vertex at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Vertex Current
    {
      get
      {
        ErrorStatus es;
        // New Vertex per read. LoopVertexEnumerator yields the same type from a loop.
        Vertex entity = new Vertex();
        es = (ErrorStatus)TraverserNativeMethods.acbrBrepVertexTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Vertex.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Shells in a Complex.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrComplexShellTraverser")]
  public sealed class ComplexShellEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Shell>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrComplexShellTraverser* GetImpObj()
    {
      return (AcBrComplexShellTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Shell at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Shell Current
    {
      get
      {
        ErrorStatus es;
        // Same Shell type as BrepShellEnumerator, but filled by the complex-level traverser.
        Shell entity = new Shell();
        es = (ErrorStatus)TraverserNativeMethods.acbrComplexShellTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Shell.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Loops in a Edge.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrEdgeLoopTraverser")]
  public sealed class EdgeLoopEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<BoundaryLoop>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrEdgeLoopTraverser* GetImpObj()
    {
      return (AcBrEdgeLoopTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Loop at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe BoundaryLoop Current
    {
      get
      {
        ErrorStatus es;
        // The managed element type is BoundaryLoop, while the native call receives the AcBrLoop
        // pointer from entity.GetImpObj().
        BoundaryLoop entity = new BoundaryLoop();
        es = (ErrorStatus)TraverserNativeMethods.acbrEdgeLoopTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled loop.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Nodes in a Element2d.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrElement2dNodeTraverser")]
  public sealed class Element2dNodeEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Node>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrElement2dNodeTraverser* GetImpObj()
    {
      return (AcBrElement2dNodeTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Node at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Node Current
    {
      get
      {
        ErrorStatus es;
        // New Node per read, filled from the Element2d-level traverser.
        Node entity = new Node();
        es = (ErrorStatus)TraverserNativeMethods.acbrElement2dNodeTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Node.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Loops in a Face.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrFaceLoopTraverser")]
  public sealed class FaceLoopEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<BoundaryLoop>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrFaceLoopTraverser* GetImpObj()
    {
      return (AcBrFaceLoopTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Loop at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe BoundaryLoop Current
    {
      get
      {
        ErrorStatus es;
        // BoundaryLoop again wraps an AcBrLoop. Only the owning traverser differs from the edge
        // and vertex variants.
        BoundaryLoop entity = new BoundaryLoop();
        es = (ErrorStatus)TraverserNativeMethods.acbrFaceLoopTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled loop.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Edges in a Loop.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrLoopEdgeTraverser")]
  public sealed class LoopEdgeEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Edge>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrLoopEdgeTraverser* GetImpObj()
    {
      return (AcBrLoopEdgeTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Edge at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Edge Current
    {
      get
      {
        ErrorStatus es;
        // New Edge per read, filled from the loop-level traverser.
        Edge entity = new Edge();
        es = (ErrorStatus)TraverserNativeMethods.acbrLoopEdgeTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Edge.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Vertices in a Loop.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrLoopVertexTraverser")]
  public sealed class LoopVertexEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Vertex>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrLoopVertexTraverser* GetImpObj()
    {
      return (AcBrLoopVertexTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Vertex at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Vertex Current
    {
      get
      {
        ErrorStatus es;
        // New Vertex per read, filled from the loop-level traverser.
        Vertex entity = new Vertex();
        es = (ErrorStatus)TraverserNativeMethods.acbrLoopVertexTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Vertex.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Element2s in a Mesh2d.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrMesh2dElement2dTraverser")]
  public sealed class Mesh2dElement2dEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Element2d>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrMesh2dElement2dTraverser* GetImpObj()
    {
      return (AcBrMesh2dElement2dTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Element2d at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Element2d Current
    {
      get
      {
        ErrorStatus es;
        // New Element2d per read, filled from the Mesh2d-level traverser.
        Element2d entity = new Element2d();
        es = (ErrorStatus)TraverserNativeMethods.acbrMesh2dElement2dTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Element2d.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Faces in a Shell.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrShellFaceTraverser")]
  public sealed class ShellFaceEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Face>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrShellFaceTraverser* GetImpObj()
    {
      return (AcBrShellFaceTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Face at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Face Current
    {
      get
      {
        ErrorStatus es;
        // Same Face type as BrepFaceEnumerator, but filled by the shell-level traverser.
        Face entity = new Face();
        es = (ErrorStatus)TraverserNativeMethods.acbrShellFaceTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Face.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Loops in a Vertex.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrVertexLoopTraverser")]
  public sealed class VertexLoopEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<BoundaryLoop>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrVertexLoopTraverser* GetImpObj()
    {
      return (AcBrVertexLoopTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Loop at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe BoundaryLoop Current
    {
      get
      {
        ErrorStatus es;
        // BoundaryLoop wraps an AcBrLoop, filled from the vertex-level traverser.
        BoundaryLoop entity = new BoundaryLoop();
        es = (ErrorStatus)TraverserNativeMethods.acbrVertexLoopTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled loop.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }

  ///////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// Iterator for Edges in a Vertex.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcBrVertexEdgeTraverser")]
  public sealed class VertexEdgeEnumerator :
    EnumeratorBase,
    System.Collections.Generic.IEnumerator<Edge>
  {

    /// <summary>
    /// The current entity. Used in all the non type specific interface methods.
    /// </summary>
    /// 
    protected sealed override object IEnumeratorCurrent
    {
      get
      {
        return Current;
      }
    }

    internal unsafe AcBrVertexEdgeTraverser* GetImpObj()
    {
      return (AcBrVertexEdgeTraverser*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Gets the Edge at the current position of the enumerator.
    /// </summary>
    /// 
    public unsafe Edge Current
    {
      get
      {
        ErrorStatus es;
        // New Edge per read, filled from the vertex-level traverser.
        Edge entity = new Edge();
        es = (ErrorStatus)TraverserNativeMethods.acbrVertexEdgeTraverserGetCurrent(GetImpObj(), entity.GetImpObj());
        // A non-OK status throws instead of returning an unfilled Edge.
        if (es != ErrorStatus.OK)
          throw new Exception(es);
        return entity;
      }
    }

  }
}
