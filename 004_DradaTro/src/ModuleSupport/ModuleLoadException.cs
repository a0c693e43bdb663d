/*
 * An exception for a failure while loading a C++ module, with constructors for a message, a
 * message plus inner exception, and serialization.
 */
using System;
using System.Runtime.Serialization;

namespace ModuleSupport
{
  [Serializable]
  internal class ModuleLoadException : Exception
  {
    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    /// <summary>
    /// Lets the runtime rebuild the exception from SerializationInfo during deserialization.
    /// </summary>
    protected ModuleLoadException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public ModuleLoadException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    public ModuleLoadException(string message)
      : base(message)
    {
    }
  }
}
