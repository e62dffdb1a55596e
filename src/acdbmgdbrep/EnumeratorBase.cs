/*
 * Adapts a native traverser's init, next and done calls to IEnumerator for the typed enumerator
 * subclasses. RXObject holds the native pointer, and subclasses supply the element through
 * IEnumeratorCurrent.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
  [Wrapper("AcBrTraverser")]
  unsafe public abstract partial class EnumeratorBase : RXObject, IEnumerator
  {
    /// <summary>
    /// Stays true until the first MoveNext, because the position left by binding or by
    /// traverserInit is treated as the first element.
    /// </summary>
    private bool m_beforeFirst = true;

    internal EnumeratorBase(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    internal new AcBrTraverser* GetImpObj()
    {
      return (AcBrTraverser*)UnmanagedObject.ToPointer();
    }

    public bool IsNull {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get {
        bool ret_val = AcBr.traverserIsNull(GetImpObj());
        GC.KeepAlive(this);
        return ret_val;
      }
    }

    object IEnumerator.Current
    {
      get
      {
        return IEnumeratorCurrent;
      }
    }

    protected abstract object IEnumeratorCurrent { get; }

    public bool BrepChanged {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get {
        bool ret_val = AcBr.traverserIsBrepChanged(GetImpObj());
        GC.KeepAlive(this);
        return ret_val;
      }
    }

    internal void SetValidationLevel(ValidationLevel level)
    {
      AcBr.traverserSetValidationLevel(GetImpObj(), (AcBr.ValidationLevel)level);
      GC.KeepAlive(this);
    }
  
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    virtual public bool MoveNext()
    {
      // With two elements, the first call only clears the flag and returns true, the second
      // advances and returns true, and the third advances to done and returns false.
      if (m_beforeFirst)
        m_beforeFirst = false;
      else
        AcBr.traverserNext(GetImpObj());
      bool ret_val = !AcBr.traverserIsDone(GetImpObj());
      GC.KeepAlive(this);
      return ret_val;
    }

    virtual public void Reset()
    {
      m_beforeFirst = true;
      // Setting the flag again makes the next MoveNext report the restarted position instead of
      // skipping past it.
      AcBr.traverserInit(GetImpObj());
      GC.KeepAlive(this);
     }
  }
}
