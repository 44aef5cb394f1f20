/*
 * Supplies the video kernel's settings from a fixed machine-wide registry key, through one shared
 * instance that the static constructor creates.
 */
namespace PulseVideoEncodingConsole
{
  using System;
  using Microsoft.Win32;
  using Neudesic.Video.Kernel;

  public class PulseConfiguration : IVideoKernelConfig
  {
    internal const String RegistryRoot = @"HKEY_LOCAL_MACHINE\Software\Neudesic\Pulse";
    internal const String QueueConnectionStringKey = "QueueConnectionString";
    internal const String VideoEncodingWorkingDirectoryKey = "VideoEncodingWorkingDirectory";

    private static readonly PulseConfiguration _current;

    public String QueueConnectionString
    {
      // The registry is read on every access, so edits apply without a restart; a missing key or
      // value gives null, and a non-string value makes the cast throw.
      get { return (String)Registry.GetValue(RegistryRoot, QueueConnectionStringKey, null); }
    }

    public String VideoEncodingWorkingDirectory
    {
      get { return (String)Registry.GetValue(RegistryRoot, VideoEncodingWorkingDirectoryKey, null); }
    }

    static PulseConfiguration()
    {
      _current = new PulseConfiguration();
    }

    public static PulseConfiguration Current
    {
      get { return _current; }
    }
  }
}
