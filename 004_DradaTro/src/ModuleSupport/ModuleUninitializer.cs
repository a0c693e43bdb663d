/*
 * Keeps one process-wide stack of cleanup handlers and runs them when the app domain unloads or
 * the process exits. The singleton's constructor subscribes SingletonDomainUnload to both events.
 * AddHandler pushes handlers and the unload routine enumerates them, both under the same static
 * lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace ModuleSupport
{
  internal class ModuleUninitializer : Stack
  {
    private static object @lock = new object();
    internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler)
    {
      bool lockTaken = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        // Passing lockTaken by ref lets the finally release the lock only if Enter actually
        // acquired it.
        Monitor.Enter(@lock, ref lockTaken);
        // Prepares the handler up front for use in a constrained execution region.
        RuntimeHelpers.PrepareDelegate(handler);
        this.Push(handler);
      }
      finally
      {
        if (lockTaken)
          Monitor.Exit(@lock);
      }
    }

    [SecurityCritical]
    static ModuleUninitializer()
    {
    }

    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
      EventHandler eventHandler = new EventHandler(this.SingletonDomainUnload);
      AppDomain.CurrentDomain.DomainUnload += eventHandler;
      AppDomain.CurrentDomain.ProcessExit += eventHandler;
    }

    [SecurityCritical]
    [PrePrepareMethod]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
      bool lockTaken = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(@lock, ref lockTaken);
        IEnumerator enumerator = this.GetEnumerator();
        try
        {
          // A Stack enumerates last-in first-out, so the handler added last runs first. The
          // handlers are enumerated rather than popped, so they stay on the stack.
          while (enumerator.MoveNext())
            ((EventHandler) enumerator.Current).Invoke(source, arguments);
        }
        finally
        {
          if (enumerator is IDisposable)
            (enumerator as IDisposable).Dispose();
        }
      }
      finally
      {
        if (lockTaken)
          Monitor.Exit(@lock);
      }
    }
  }
}
