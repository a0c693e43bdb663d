/*
 * Records a second exception raised while a module load failure was being handled: the primary one
 * is InnerException and the second is NestedException. ToString prints the type and message, then
 * each exception between start and end markers. Serialization stores the nested exception under
 * its own key.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace ModuleSupport
{
  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    private Exception nestedException;

    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      // The key must match the one GetObjectData writes, or GetValue fails to find the nested
      // exception.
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

    public override string ToString()
    {
      string inner;
      // A null InnerException or NestedException becomes an empty string, which leaves its section
      // between the markers blank.
      if (this.InnerException != null)
        inner = this.InnerException.ToString();
      else
        inner = string.Empty;
      string nested;
      if (this.NestedException != null)
        nested = this.NestedException.ToString();
      else
        nested = string.Empty;
      // Slots 0 to 3 fill {0} to {3} in formatString with the type, message, primary exception and
      // nested exception.
      object[] objArray = new object[4];
      objArray[0] = GetType();
      string message;
      if (this.Message != null)
        message = this.Message;
      else
        message = string.Empty;
      objArray[1] = message;
      objArray[2] = inner;
      objArray[3] = nested;
      return string.Format(formatString, objArray);
    }

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("NestedException", this.NestedException, typeof (Exception));
    }
  }
}
