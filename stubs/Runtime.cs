// Stand-in for AutoCAD's managed runtime (Autodesk.AutoCAD.Runtime), which AutoCAD itself provides and
// which is not rebuilt here: only the members that acdbmgdbrep, its example and its tests call.
using System;
using System.Linq;
using System.Reflection;

namespace Autodesk.AutoCAD.Runtime
{
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
  public sealed class WrapperAttribute : Attribute
  {
    public WrapperAttribute(string unmanagedClass) { UnmanagedClass = unmanagedClass; }

    public string UnmanagedClass { get; }
  }

  public interface IExtensionApplication
  {
    void Initialize();
    void Terminate();
  }

  public abstract class DisposableWrapper : IDisposable
  {
    private IntPtr m_imp;
    private bool m_autoDelete;

    protected DisposableWrapper() { }

    protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
    {
      m_imp = unmanagedPointer;
      m_autoDelete = autoDelete;
    }

    public IntPtr UnmanagedObject { get { return m_imp; } }

    public void Dispose()
    {
      if (m_autoDelete && m_imp != IntPtr.Zero)
        AcBrNative.Delete(m_imp);
      m_imp = IntPtr.Zero;
    }
  }

  public abstract class RXObject : DisposableWrapper
  {
    protected RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    // How the host hands a native object to managed code: it is wrapped in the class whose
    // [Wrapper] name is the native object's class.
    public static RXObject Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      string name = AcBrNative.ClassName(unmanagedPointer);
      Type type = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes())
        .Single(t => !t.IsAbstract && t.GetCustomAttributes<WrapperAttribute>().Any(w => w.UnmanagedClass == name));
      BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
      return (RXObject)Activator.CreateInstance(type, flags, null, new object[] { unmanagedPointer, autoDelete }, null);
    }
  }
}
