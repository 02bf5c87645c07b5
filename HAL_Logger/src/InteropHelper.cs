/*
 * Wraps a few Win32 debugging calls, together with helpers that force garbage collection and
 * release COM runtime-callable wrappers. Calls to the methods marked Conditional("DEBUG") are
 * dropped from callers compiled without the DEBUG symbol.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace HAL_Logger
{
  public static class InteropHelper
  {
    [DllImport("ole32.dll", EntryPoint = "CoFreeUnusedLibraries")]
    [Conditional("DEBUG")]
    public static extern void CoFreeUnusedLibraries();

    [DllImport("kernel32.dll", EntryPoint = "IsDebuggerPresent")]
    public static extern bool IsDebuggerPresent();

    [DllImport("kernel32.dll", EntryPoint = "DebugBreak")]
    [Conditional("DEBUG")]
    public static extern void DebugBreak();

    public static void Collect()
    {
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Releases one reference on a COM wrapper and sets the caller's variable to null; a non-COM
    /// object is only set to null.
    /// </summary>
    public static void ComCleanup<T>(ref T cleanMe) where T : class
    {
      if(cleanMe != null)
      {
        if(Marshal.IsComObject(cleanMe))
          Marshal.ReleaseComObject(cleanMe);
        cleanMe = default(T);
      }
    }

    public static void ComCleanup(ref IEnumerator cleanMe)
    {
      if(cleanMe != null)
      {
        ICustomAdapter adapter = cleanMe as ICustomAdapter;
        if(adapter != null)
        {
          Marshal.ReleaseComObject(adapter.GetUnderlyingObject());
        }
      }
    }
  }
}
