using System;
using System.Runtime.Serialization;
using System.Security;

namespace ModuleSupport
{
  /// <summary>
  /// Reports a primary load failure together with a second exception that occurred while handling
  /// it.
  /// </summary>
  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    /// <summary>
    /// Placeholders: 0 type, 1 message, 2 primary (inner) exception, 3 nested exception.
    /// </summary>
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    private Exception nestedException;

    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      // Must read the same key that GetObjectData writes, or deserialization throws.
      this.NestedException = (Exception) info.GetValue("NestedException", typeof (Exception));
    }

    public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
      : base(message, innerException)
    {
      this.NestedException = nestedException;
    }

    public Exception NestedException
    {
      get
      {
        return this.nestedException;
      }
      set
      {
        this.nestedException = value;
      }
    }

    /// <summary>
    /// A null inner exception, nested exception or message becomes an empty string, so formatting
    /// never fails on null.
    /// </summary>
    public override string ToString()
    {
      string str;
      if (this.InnerException != null)
        str = this.InnerException.ToString();
      else
        str = string.Empty;
      string index2;
      if (this.NestedException != null)
        index2 = this.NestedException.ToString();
      else
        index2 = string.Empty;
      object[] objArray = new object[4];
      object obj1 = GetType();
      objArray[0] = obj1;
      string index1;
      if (this.Message != null)
        index1 = this.Message;
      else
        index1 = string.Empty;
      objArray[1] = index1;
      object obj2 = str;
      objArray[2] = obj2;
      object obj3 = index2;
      objArray[3] = obj3;
      return string.Format(formatString, objArray);
    }

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      // Stored with declared type Exception so the constructor's GetValue reads it back under that
      // type.
      info.AddValue("NestedException", (object) this.NestedException, typeof (Exception));
    }
  }
}
