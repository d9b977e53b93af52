/*
 * Runs one manual MP4 conversion with ffmpeg.exe from the current directory on fixed paths and
 * discards the result string.
 */
namespace MediaReduce
{
  using System;
  using System.IO;

  public class Tester
  {
    public void Test()
    {
      var path = Path.Combine(Environment.CurrentDirectory, "ffmpeg.exe");
      var ss = Mp4Converter.Instance.ConvertToMp4(path, "D:\\105 M.mp4", "mp4", "D:\\16 M.mp4", "15", "720k", 480, true);
    }
  }
}
