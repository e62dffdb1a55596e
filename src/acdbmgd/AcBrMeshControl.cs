/*
 * Abstract wrapper over a native mesh-control object, built from an unmanaged pointer and an
 * auto-delete flag passed through to RXObject.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
  [Wrapper("AcBrMeshControl")]
  public abstract class MeshControl : RXObject
  {
    internal unsafe AcBrMeshControl* GetImpObj() {void* p = base.UnmanagedObject.ToPointer(); GC.KeepAlive(this); return (AcBrMeshControl*)p; }

    internal MeshControl(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    /// <summary>
    /// Returns the RXObject hash unchanged.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
