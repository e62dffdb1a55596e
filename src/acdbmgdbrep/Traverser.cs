/*
 * Wraps native boundary-representation traversers as .NET enumerators, so a caller can walk the
 * parts of a solid with foreach or with manual MoveNext calls. EnumeratorBase holds the shared
 * stepping logic. It drives the native object through the generic traverser calls and keeps a
 * before-first flag, so the first MoveNext only tests the current position. Each sealed subclass
 * views the same unmanaged pointer as its own traverser type. On every read of Current it builds a
 * new managed wrapper and asks the native side to fill it, turning a nonzero native status into an
 * AutoCAD runtime exception.
 */
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AcBr;
using Autodesk.AutoCAD.Geometry;
using ErrorStatus = Autodesk.AutoCAD.Runtime.ErrorStatus;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.BoundaryRepresentation;

[Wrapper("AcBrTraverser")]
public abstract partial class EnumeratorBase : RXObject, IEnumerator
{
    /// <summary>
    /// Reads the unmanaged pointer held by the RXObject base and reinterprets it as the generic
    /// traverser, the form taken by the null, changed, next, done and reset calls. Subclasses
    /// declare a same-named method that returns the same address under their specific traverser
    /// type.
    /// </summary>
    internal unsafe AcBrTraverser* GetImpObj()
    {
        return (AcBrTraverser*)(void*)base.UnmanagedObject;
    }

    public unsafe bool IsNull
    {
        // Marshals the result as a single byte; the value passes straight through from the native
        // null test.
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return Module1.acBrTraverserIsNull(GetImpObj());
        }
    }

    public unsafe bool BrepChanged
    {
        // The value comes from the native object as is; no managed state is read or updated here.
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return Module1.acBrTraverserBrepChanged(GetImpObj());
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool MoveNext()
    {
        // The code treats the native traverser as already sitting on its first item after creation
        // or Reset, so the first call must not advance or that item would be skipped. Example with
        // three faces: call one clears the flag and returns true on face one, calls two and three
        // advance and return true, and call four steps past the end and returns false. With no
        // items, the first call returns false.
        if (m_beforeFirst)
        {
            m_beforeFirst = false;
        }
        else
        {
            Module1.acBrTraverserNext(GetImpObj());
        }
        // Done is checked after any step, so true means the traverser is positioned on an item
        // that Current can read.
        return !Module1.acBrTraverserDone(GetImpObj());
    }

    public virtual unsafe void Reset()
    {
        // The flag and the native position must be reset together. If only the flag were set, the
        // next MoveNext would report a stale position. If only the native side were reset, the
        // first item would be skipped.
        m_beforeFirst = true;
        Module1.acBrTraverserReset(GetImpObj());
    }
}

[Wrapper("AcBrBrepComplexTraverser")]
public sealed class BrepComplexEnumerator : EnumeratorBase, IEnumerator<Complex>
{
    /// <summary>
    /// Serves the non-generic IEnumerator by returning the typed Current as object, so it goes
    /// through the same native fill and can throw the same exception.
    /// </summary>
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    /// <summary>
    /// Hides the base method with a typed view of the same unmanaged address. Calls inside this
    /// class resolve to this version, while MoveNext and Reset in the base still use the generic
    /// one.
    /// </summary>
    internal unsafe AcBrBrepComplexTraverser* GetImpObj()
    {
        return (AcBrBrepComplexTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Each read allocates a fresh Complex and has the native traverser fill it from the current
    /// position, so two reads at one position yield two distinct managed objects.
    /// </summary>
    public unsafe Complex Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Complex complex = new Complex();
            val = Module1.acBrBrepComplexTraverserGetComplex(GetImpObj(), complex.GetImpObj());
            // A nonzero status means the fill failed. The cast keeps the numeric code and
            // reinterprets it as the runtime ErrorStatus carried by the thrown exception, so the
            // caller never receives a partly filled wrapper.
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return complex;
        }
    }
}

[Wrapper("AcBrBrepShellTraverser")]
public sealed class BrepShellEnumerator : EnumeratorBase, IEnumerator<Shell>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrBrepShellTraverser* GetImpObj()
    {
        return (AcBrBrepShellTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Follows the same fill-then-check pattern, here producing a new Shell from the brep-level
    /// shell traverser.
    /// </summary>
    public unsafe Shell Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Shell shell = new Shell();
            val = Module1.acBrBrepShellTraverserGetShell(GetImpObj(), shell.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return shell;
        }
    }
}

[Wrapper("AcBrBrepFaceTraverser")]
public sealed class BrepFaceEnumerator : EnumeratorBase, IEnumerator<Face>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrBrepFaceTraverser* GetImpObj()
    {
        return (AcBrBrepFaceTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// The new Face's own GetImpObj pointer is the target that the native call writes into; the
    /// managed object exists before the fill and is discarded on failure.
    /// </summary>
    public unsafe Face Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Face face = new Face();
            val = Module1.acBrBrepFaceTraverserGetFace(GetImpObj(), face.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return face;
        }
    }
}

[Wrapper("AcBrBrepEdgeTraverser")]
public sealed class BrepEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrBrepEdgeTraverser* GetImpObj()
    {
        return (AcBrBrepEdgeTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// A new Edge is built on every read, so caching the result is up to the caller if identity
    /// matters.
    /// </summary>
    public unsafe Edge Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Edge edge = new Edge();
            val = Module1.acBrBrepEdgeTraverserGetEdge(GetImpObj(), edge.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return edge;
        }
    }
}

[Wrapper("AcBrBrepVertexTraverser")]
public sealed class BrepVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrBrepVertexTraverser* GetImpObj()
    {
        return (AcBrBrepVertexTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Vertices come from the brep-level vertex call; any nonzero status throws before the vertex
    /// is returned.
    /// </summary>
    public unsafe Vertex Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Vertex vertex = new Vertex();
            val = Module1.acBrBrepVertexTraverserGetVertex(GetImpObj(), vertex.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return vertex;
        }
    }
}

[Wrapper("AcBrComplexShellTraverser")]
public sealed class ComplexShellEnumerator : EnumeratorBase, IEnumerator<Shell>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrComplexShellTraverser* GetImpObj()
    {
        return (AcBrComplexShellTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Yields Shell like BrepShellEnumerator but through the complex-level shell call, so the same
    /// element type comes from a different native traverser.
    /// </summary>
    public unsafe Shell Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Shell shell = new Shell();
            val = Module1.acBrComplexShellTraverserGetShell(GetImpObj(), shell.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return shell;
        }
    }
}

[Wrapper("AcBrEdgeLoopTraverser")]
public sealed class EdgeLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrEdgeLoopTraverser* GetImpObj()
    {
        return (AcBrEdgeLoopTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Returns BoundaryLoop, as FaceLoopEnumerator and VertexLoopEnumerator do; only the native
    /// fill function differs between the three.
    /// </summary>
    public unsafe BoundaryLoop Current
    {
        get
        {
            AcBr.ErrorStatus val;
            BoundaryLoop boundaryLoop = new BoundaryLoop();
            val = Module1.acBrEdgeLoopTraverserGetLoop(GetImpObj(), boundaryLoop.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return boundaryLoop;
        }
    }
}

[Wrapper("AcBrElement2dNodeTraverser")]
public sealed class Element2dNodeEnumerator : EnumeratorBase, IEnumerator<Node>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrElement2dNodeTraverser* GetImpObj()
    {
        return (AcBrElement2dNodeTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Nodes are filled through the element-level node call, using this class's typed pointer
    /// rather than the base one.
    /// </summary>
    public unsafe Node Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Node node = new Node();
            val = Module1.acBrElement2dNodeTraverserGetNode(GetImpObj(), node.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return node;
        }
    }
}

[Wrapper("AcBrFaceLoopTraverser")]
public sealed class FaceLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrFaceLoopTraverser* GetImpObj()
    {
        return (AcBrFaceLoopTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Filled by the face-level loop call; the result type is shared with the other loop
    /// enumerators.
    /// </summary>
    public unsafe BoundaryLoop Current
    {
        get
        {
            AcBr.ErrorStatus val;
            BoundaryLoop boundaryLoop = new BoundaryLoop();
            val = Module1.acBrFaceLoopTraverserGetLoop(GetImpObj(), boundaryLoop.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return boundaryLoop;
        }
    }
}

[Wrapper("AcBrLoopEdgeTraverser")]
public sealed class LoopEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrLoopEdgeTraverser* GetImpObj()
    {
        return (AcBrLoopEdgeTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Edges here come from the loop-level call, distinct from the brep-level and vertex-level edge
    /// enumerators.
    /// </summary>
    public unsafe Edge Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Edge edge = new Edge();
            val = Module1.acBrLoopEdgeTraverserGetEdge(GetImpObj(), edge.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return edge;
        }
    }
}

[Wrapper("AcBrLoopVertexTraverser")]
public sealed class LoopVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrLoopVertexTraverser* GetImpObj()
    {
        return (AcBrLoopVertexTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Each vertex read makes a new wrapper and fills it from the loop-level vertex traverser.
    /// </summary>
    public unsafe Vertex Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Vertex vertex = new Vertex();
            val = Module1.acBrLoopVertexTraverserGetVertex(GetImpObj(), vertex.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return vertex;
        }
    }
}

[Wrapper("AcBrMesh2dElement2dTraverser")]
public sealed class Mesh2dElement2dEnumerator : EnumeratorBase, IEnumerator<Element2d>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrMesh2dElement2dTraverser* GetImpObj()
    {
        return (AcBrMesh2dElement2dTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Element2d wrappers are filled from the mesh-level traverser, with the same
    /// error-to-exception conversion.
    /// </summary>
    public unsafe Element2d Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Element2d element2d = new Element2d();
            val = Module1.acBrMesh2dElement2dTraverserGetElement2d(GetImpObj(), element2d.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return element2d;
        }
    }
}

[Wrapper("AcBrShellFaceTraverser")]
public sealed class ShellFaceEnumerator : EnumeratorBase, IEnumerator<Face>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrShellFaceTraverser* GetImpObj()
    {
        return (AcBrShellFaceTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Faces are produced by the shell-level call rather than the brep-level one used by
    /// BrepFaceEnumerator.
    /// </summary>
    public unsafe Face Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Face face = new Face();
            val = Module1.acBrShellFaceTraverserGetFace(GetImpObj(), face.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return face;
        }
    }
}

[Wrapper("AcBrVertexLoopTraverser")]
public sealed class VertexLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrVertexLoopTraverser* GetImpObj()
    {
        return (AcBrVertexLoopTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// Loops are filled by the vertex-level loop call; a failed fill throws instead of returning an
    /// empty loop.
    /// </summary>
    public unsafe BoundaryLoop Current
    {
        get
        {
            AcBr.ErrorStatus val;
            BoundaryLoop boundaryLoop = new BoundaryLoop();
            val = Module1.acBrVertexLoopTraverserGetLoop(GetImpObj(), boundaryLoop.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return boundaryLoop;
        }
    }
}

[Wrapper("AcBrVertexEdgeTraverser")]
public sealed class VertexEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
{
    protected sealed override object IEnumeratorCurrent
    {
        get
        {
            return Current;
        }
    }

    internal unsafe AcBrVertexEdgeTraverser* GetImpObj()
    {
        return (AcBrVertexEdgeTraverser*)(void*)base.UnmanagedObject;
    }

    /// <summary>
    /// The last of the edge enumerators, filled through the vertex-level edge call with the same
    /// per-read allocation and status check.
    /// </summary>
    public unsafe Edge Current
    {
        get
        {
            AcBr.ErrorStatus val;
            Edge edge = new Edge();
            val = Module1.acBrVertexEdgeTraverserGetEdge(GetImpObj(), edge.GetImpObj());
            if (val != 0)
            {
                throw new Exception((ErrorStatus)val);
            }
            return edge;
        }
    }
}
