/*
 * Supplies the kernel's input folder to poll and output folder.
 */
namespace Neudesic.Video.Kernel
{
  using System;

  public interface IVideoKernelConfig
  {
    String QueueConnectionString { get; }
    String VideoEncodingWorkingDirectory { get; }
  }
}
