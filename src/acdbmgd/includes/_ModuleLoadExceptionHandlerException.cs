/*
 * Extends the module-load exception with a second, nested exception raised after the primary one,
 * and carries it through serialization and text output. GetObjectData stores it under the key
 * NestedException and the protected constructor reads the same key back, so the two must stay in
 * step. ToString lays out the type, message, primary (inner) exception and nested exception in
 * marked sections.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context) { this.NestedException = (Exception)info.GetValue("NestedException", typeof(Exception)); GC.KeepAlive(this); }

    public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) { NestedException = nestedException; }

    public Exception NestedException
    {
      get { return nested_exception_; }
      set { nested_exception_ = value; }
    }

    public override string ToString()
    {
      string inner = InnerException == null ? string.Empty : InnerException.ToString();
      string nested = NestedException == null ? string.Empty : NestedException.ToString();
      // A null message, inner or nested text each fills its placeholder with an empty string, so
      // both pairs of section markers always print.
      string s = string.Format(formatString, GetType(), Message == null ? string.Empty : Message, inner == null ? string.Empty : inner, nested == null ? string.Empty : nested);
      GC.KeepAlive(this);
      return s;
    }

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("NestedException", NestedException, typeof(Exception));
      GC.KeepAlive(this);
    }

    private const string formatString = @"
{0}: {1}
--- Start of primary exception ---
{2}
--- End of primary exception ---

--- Start of nested exception ---
{3}
--- End of nested exception ---
";
    private Exception nested_exception_;
  }
}
