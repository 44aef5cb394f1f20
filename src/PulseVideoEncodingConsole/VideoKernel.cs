/*
 * Polls a folder on a background thread, converts each file to MP4 with ffmpeg, and deletes inputs
 * that encode successfully.
 */
namespace Neudesic.Video.Kernel
{
  using System;
  using System.Diagnostics;
  using System.IO;
  using System.Threading;

  public class VideoKernel
  {
    private readonly IVideoKernelConfig _config;
    /// <summary>
    /// Volatile so the loop sees Stop's change; the current pass still finishes.
    /// </summary>
    private volatile Boolean _running;

    public event EventHandler Crashed;

    public VideoKernel(IVideoKernelConfig config)
    {
      _config = config;
    }

    public void Start()
    {
      _running = true;
      new Thread(Run).Start();
    }

    public void Stop()
    {
      _running = false;
    }

    private void Run()
    {
      try
      {
        while (_running)
        {
          Thread.Sleep(1000);
          // The queue setting is read as a folder path; files that fail stay and are retried.
          foreach (String file in Directory.GetFiles(_config.QueueConnectionString))
          {
            // For example, clip.avi becomes clip.mp4; -y overwrites an existing output.
            String output = Path.Combine(_config.VideoEncodingWorkingDirectory, Path.GetFileNameWithoutExtension(file) + ".mp4");
            Process encoder = Process.Start("ffmpeg", String.Format("-y -v error -i \"{0}\" \"{1}\"", file, output));
            encoder.WaitForExit();
            if (encoder.ExitCode == 0)
              File.Delete(file);
          }
        }
      }
      catch
      {
        // Any exception ends the loop for good; only subscribers are told.
        Crashed?.Invoke(this, EventArgs.Empty);
      }
    }
  }
}
