/*
 * Drives an external ffmpeg executable to shrink video to H.264/AAC and to extract audio,
 * returning "Success" or an "ERROR:" string. Every run starts ffmpeg as a hidden child process,
 * reads both redirected streams asynchronously into local strings, and blocks until it exits. The
 * two video methods run ffmpeg twice. The first run passes only -i, and its stderr log is parsed
 * for the frame size and video bitrate. The second run encodes with a computed height and a
 * possibly lowered bitrate. The audio methods run a single encode, and every caller-supplied value
 * placed on a command line first passes through QuoteArgument.
 */
namespace MediaReduce
{
  using System;
  using System.Diagnostics;
  using System.Linq;
  using System.Text;
  using System.Text.RegularExpressions;

  internal class Mp4Converter
  {
    /// <summary>
    /// Same lazy singleton as ImageConverter; the class has no instance fields, so calls share no
    /// state through it.
    /// </summary>
    private static readonly object _instanceLockObj = new object();
    private static Mp4Converter _instance = null;

    public static Mp4Converter Instance
    {
      get
      {
        lock (_instanceLockObj)
        {
          if (_instance == null)
          {
            _instance = new Mp4Converter();
          }
          return _instance;
        }
      }
    }

    /// <summary>
    /// 将参数作为单个命令行参数加上引号并转义
    /// </summary>
    private static string QuoteArgument(string value)
    {
      // Null or empty becomes a pair of quotes, so the argument still takes its position on the
      // command line instead of vanishing.
      if (string.IsNullOrEmpty(value)) return "\"\"";
      StringBuilder sb = new StringBuilder("\"");
      // Backslashes are counted, not copied, until the next character decides how many to write,
      // because the Windows parser treats backslashes as literal except before a quote.
      int backslashes = 0;
      foreach (char c in value)
      {
        if (c == '\\')
        {
          backslashes++;
          continue;
        }
        // Backslashes before a quote are doubled, plus one more to escape the quote itself: one
        // backslash then a quote becomes three backslashes and a quote.
        if (c == '"')
        {
          sb.Append('\\', backslashes * 2 + 1);
          sb.Append('"');
        }
        else
        {
          // Not before a quote, backslashes stay as they are, so C:\dir\file keeps its single
          // backslashes.
          sb.Append('\\', backslashes);
          sb.Append(c);
        }
        backslashes = 0;
      }
      // Trailing backslashes end up before the closing quote and are doubled so they don't escape
      // it: C:\dir\ becomes "C:\dir\\".
      sb.Append('\\', backslashes * 2);
      sb.Append('"');
      return sb.ToString();
    }

    /// <summary>
    /// 获取视频持续时间
    /// </summary>
    public string GetVideoDuraing(string ffmpegPath, string inputFile)
    {
      string outputData = string.Empty;
      string errorData = string.Empty;

      // ffmpeg given only -i prints the input's details to stderr; the exit code is not read here,
      // only that text.
      Process process = new Process()
      {
        StartInfo =
        {
          FileName = ffmpegPath,
          Arguments = " -i " + QuoteArgument(inputFile),
          UseShellExecute = false,
          CreateNoWindow = true,
          WindowStyle = ProcessWindowStyle.Hidden,
          RedirectStandardOutput = true,
          RedirectStandardError = true
        }
      };
      // stdout lines are joined with no separator and stderr lines each end with CRLF; these
      // handlers run on other threads while the process lives.
      process.OutputDataReceived += (ss, ee) => { outputData += ee.Data; };
      process.ErrorDataReceived += (ss, ee) => { errorData += ee.Data + "\r\n"; };


      process.Start();
      process.BeginOutputReadLine();
      process.BeginErrorReadLine();
      // The parameterless WaitForExit also waits for the asynchronous readers to reach end of
      // stream, so errorData is complete after it.
      process.WaitForExit();
      process.Close();
      Regex regex2 = new Regex(@"Duration: (\d{2}):(\d{2}):(\d{2}\.\d{2})", RegexOptions.Compiled);//分别代表持续时间的 时，分，秒
      Match ma = regex2.Match(errorData);
      if (ma.Success)
      {
        double minute = double.Parse(ma.Groups[1].Value);
        double seconds = double.Parse(ma.Groups[2].Value);
        double hSencods = double.Parse(ma.Groups[3].Value);
      }
      // The whole stderr log is returned whether or not a Duration line was found.
      return errorData;
    }

    /// <summary>
    /// 使用ffmpeg.exe进行视频转换，得到低码视频文件:mp4格式 包含 Preset 参数
    /// </summary>
    /// <param name="ffmpegPath">ffmpeg工具路径</param>
    /// <param name="inputFile">文件路径</param>
    /// <param name="inputFormat">文件格式</param>
    /// <param name="outputFile">转换后的文件路径</param>
    /// <param name="zhenlv">帧率 默认 15</param>
    /// <param name="malv">码率 默认 128k</param>
    /// <param name="width">宽度，不得超过文件宽度 默认 480</param>
    /// <param name="preset">是否预设 默认是（快速压缩）</param>
    /// <returns>转换成功返回 Success，失败返回ERROR:详细信息</returns>
    public string ConvertToMp4(string ffmpegPath, string inputFile, string inputFormat, string outputFile, string zhenlv = "15", string malv = "128k", int width = 480, bool preset = true)
    {
      string outputData = string.Empty;
      string errorData = string.Empty;

      // Probe run, with the same command and capture as GetVideoDuraing; its exit code is not
      // checked.
      Process process = new Process()
      {
        StartInfo =
        {
          FileName = ffmpegPath,
          Arguments = " -i " + QuoteArgument(inputFile),
          UseShellExecute = false,
          CreateNoWindow = true,
          WindowStyle = ProcessWindowStyle.Hidden,
          RedirectStandardOutput = true,
          RedirectStandardError = true
        }
      };
      process.OutputDataReceived += (ss, ee) => { outputData += ee.Data; };
      process.ErrorDataReceived += (ss, ee) => { errorData += ee.Data + "\r\n"; };


      process.Start();
      process.BeginOutputReadLine();
      process.BeginErrorReadLine();
      process.WaitForExit();
      process.Close();
      //解析格式
      Regex regex = new Regex(@"(\d{2,4})x(\d{2,4})", RegexOptions.Compiled);
      // The greedy .* stays within one line, so this takes the last ", N kb" on the first line
      // containing Video:. From "Video: h264, ..., 1920x1080, 2500 kb/s" it yields 2500; with no
      // match the group value is empty.
      Regex regex2 = new Regex(@"Video:.*, (\d{1,10}) kb", RegexOptions.Compiled);   //解析原视频的码率
      var orig_bitRate = regex2.Match(errorData).Groups[1].Value;
      // Takes the first WxH of 2 to 4 digits anywhere in the log, e.g. 1920x1080; with no match
      // the method ends with the format error below.
      Match ma = regex.Match(errorData);
      if (ma.Success)
      {
        #region 设置码率为原码率（如果原码率是128k）
        if (!string.IsNullOrEmpty(orig_bitRate)) //下一行发生的异常 故都以字符串形式判断码率
        {
          var _malv = int.Parse(orig_bitRate);
          // malv must be digits with an optional k, or int.Parse throws. Source 96 with malv 128k
          // gives malv 96k; source 2500 with malv 720k leaves 720k.
          if (_malv < int.Parse(malv.Replace("k", "")))
          {
            malv = _malv + "k";//若原码率低于 码率值 ，设置码率为原码率
          }
        }
        #endregion
        int w = int.Parse(ma.Groups[1].Value);
        int h = int.Parse(ma.Groups[2].Value);

        // Keeps the aspect ratio with integer division: 1280x720 at width 500 gives 281, which the
        // next line raises to 282, as H.264 with 4:2:0 chroma needs even dimensions.
        int height = width * h / w;
        if (height % 2 == 1) height++;//如果是奇数+1
        // Cleared so the log returned on failure holds only the encode run.
        outputData = string.Empty;
        errorData = string.Empty;
        Process p2 = new Process();
        p2.StartInfo.FileName = ffmpegPath;
        // -r sets frame rate, -b bitrate, -s size, and -t 00:10:00 caps the output at ten minutes;
        // ultrafast trades a larger file for faster encoding.
        p2.StartInfo.Arguments = "-i " + QuoteArgument(inputFile) + " -r " + QuoteArgument(zhenlv) + " -b " + QuoteArgument(malv) + " -s " + width + "x" + height + " -t 00:10:00 -vcodec h264 -c:a aac " + (preset ? "-preset ultrafast " : "") + QuoteArgument(outputFile);
        p2.StartInfo.UseShellExecute = false;
        p2.StartInfo.CreateNoWindow = true;
        p2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        p2.StartInfo.RedirectStandardOutput = true;
        p2.StartInfo.RedirectStandardError = true;
        p2.OutputDataReceived += (ss, ee) => { outputData += ee.Data + "\r\n"; };
        p2.ErrorDataReceived += (ss, ee) => { errorData += ee.Data + "\r\n"; };
        p2.Start();
        p2.BeginOutputReadLine();
        p2.BeginErrorReadLine();
        p2.WaitForExit();

        // ffmpeg's exit code tells success; on failure the full log is returned.
        if (p2.ExitCode == 0)
        {
          return "Success";
        }
        else
        {
          return "ERROR:视频压缩过程中出现错误" + errorData;
        }
      }
      else
      {
        // Reached whenever the probe log has no WxH match, for example when ffmpeg could not open
        // the input.
        return "ERROR:视频不是mp4格式，无法进行压缩";
      }
    }

    /// <summary>
    /// 使用ffmpeg.exe进行视频转换，得到低码视频文件:mp4格式【根据结束时间进行压缩】
    /// </summary>
    /// <param name="ffmpegPath">ffmpeg工具路径</param>
    /// <param name="inputFile">文件路径</param>
    /// <param name="inputFormat">文件格式</param>
    /// <param name="outputFile">转换后的文件路径</param>
    /// <param name="zhenlv">帧率 默认 15</param>
    /// <param name="malv">码率 默认 128k</param>
    /// <param name="width">宽度，不得超过文件宽度 默认 480</param>
    /// <param name="preset">是否预设 默认否（快速压缩）</param>
    /// <returns>转换成功返回 Success，失败返回ERROR:详细信息</returns>
    public string ConvertToMp4ByTime(string ffmpegPath, string inputFile, string inputFormat, string outputFile, string ToTime, string zhenlv = "15", string malv = "128k", int width = 480, bool preset = false)
    {
      string outputData = string.Empty;
      string errorData = string.Empty;

      // Same probe, bitrate and height steps as ConvertToMp4; only the -t value differs, and the
      // failure result carries no ffmpeg log.
      Process process = new Process()
      {
        StartInfo =
        {
          FileName = ffmpegPath,
          Arguments = " -i " + QuoteArgument(inputFile),
          UseShellExecute = false,
          CreateNoWindow = true,
          WindowStyle = ProcessWindowStyle.Hidden,
          RedirectStandardOutput = true,
          RedirectStandardError = true
        }
      };
      process.OutputDataReceived += (ss, ee) => { outputData += ee.Data; };
      process.ErrorDataReceived += (ss, ee) => { errorData += ee.Data + "\r\n"; };
      process.Start();
      process.BeginOutputReadLine();
      process.BeginErrorReadLine();
      process.WaitForExit();
      process.Close();
      //解析格式
      Regex regex = new Regex(@"(\d{2,4})x(\d{2,4})", RegexOptions.Compiled);
      Regex regex2 = new Regex(@"Video:.*, (\d{1,10}) kb", RegexOptions.Compiled);   //解析原视频的码率
      var orig_bitRate = regex2.Match(errorData).Groups[1].Value;
      Match ma = regex.Match(errorData);
      if (ma.Success)
      {
        #region 设置码率为原码率（如果原码率是128k）
        if (!string.IsNullOrEmpty(orig_bitRate)) //下一行发生的异常 故都以字符串形式判断码率
        {
          var _malv = int.Parse(orig_bitRate);
          if (_malv < int.Parse(malv.Replace("k", "")))
          {
            malv = _malv + "k";//若原码率低于 码率值 ，设置码率为原码率
          }
        }
        #endregion
        int w = int.Parse(ma.Groups[1].Value);
        int h = int.Parse(ma.Groups[2].Value);

        // As in ConvertToMp4, the height keeps the aspect ratio. With 1920x1080 and width 480, it
        // is 480*1080/1920 = 270.
        int height = width * h / w;
        if (height % 2 == 1) height++;//如果是奇数+1
        outputData = string.Empty;
        errorData = string.Empty;

        Process p2 = new Process();
        p2.StartInfo.FileName = ffmpegPath;
        // ToTime becomes the -t duration limit, e.g. 0:02:00 for two minutes. The preset default
        // of false applies only to direct calls, since the MediaReduce wrapper always passes its
        // own value.
        p2.StartInfo.Arguments = "-i " + QuoteArgument(inputFile) + " -r " + QuoteArgument(zhenlv) + " -b " + QuoteArgument(malv) + " -s " + width + "x" + height + " -t " + QuoteArgument(ToTime) + " -vcodec h264 -c:a aac " + (preset ? "-preset ultrafast " : "") + QuoteArgument(outputFile);
        p2.StartInfo.UseShellExecute = false;
        p2.StartInfo.CreateNoWindow = true;
        p2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        p2.StartInfo.RedirectStandardOutput = true;
        p2.StartInfo.RedirectStandardError = true;
        p2.OutputDataReceived += (ss, ee) => { outputData += ee.Data + "\r\n"; };
        p2.ErrorDataReceived += (ss, ee) => { errorData += ee.Data + "\r\n"; };
        p2.Start();
        p2.BeginOutputReadLine();
        p2.BeginErrorReadLine();
        p2.WaitForExit();

        if (p2.ExitCode == 0)
        {
          return "Success";
        }
        else
        {
          return "ERROR:视频压缩过程中出现错误";
        }
      }
      else
      {
        return "ERROR:视频不是mp4格式，无法进行压缩";
      }
    }

    /// <summary>
    /// 使用ffmpeg.exe进行视频转换，得到提取视频中音频的文件:mp3格式
    /// </summary>
    /// <param name="ffmpegPath">ffmpeg工具路径</param>
    /// <param name="inputFile">文件路径</param>
    /// <param name="inputFormat">文件格式</param>
    /// <param name="outputFile">转换后的文件路径</param>
    /// <param name="ar">音频参数 默认 16k</param>
    /// <returns>转换成功返回 Success，失败返回ERROR:详细信息</returns>
    public string ConvertToMp3(string ffmpegPath, string inputFile, string inputFormat, string outputFile, string ar)
    {
      Process p2 = new Process();
      p2.StartInfo.FileName = ffmpegPath;
      // The sample rate comes from ar, and the MP3 format comes from the output file extension.
      // A nonzero ffmpeg exit code is returned as ERROR with ffmpeg's log.
      p2.StartInfo.Arguments = "-i " + QuoteArgument(inputFile) + " -ar " + QuoteArgument(ar) + " " + QuoteArgument(outputFile);
      p2.StartInfo.UseShellExecute = false;
      p2.StartInfo.CreateNoWindow = true;
      p2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
      p2.StartInfo.RedirectStandardOutput = true;
      p2.StartInfo.RedirectStandardError = true;
      string outputData = string.Empty;
      string errorData = string.Empty;
      p2.OutputDataReceived += (ss, ee) => { outputData += ee.Data; };
      // stderr lines are joined with no separator here, so the returned log runs together on one
      // line.
      p2.ErrorDataReceived += (ss, ee) => { errorData += ee.Data; };
      p2.Start();
      p2.BeginOutputReadLine();
      p2.BeginErrorReadLine();
      p2.WaitForExit();
      return p2.ExitCode == 0 ? "Success" : "ERROR:音频压缩过程中出现错误" + errorData;
    }

    /// <summary>
    /// 使用ffmpeg.exe进行视频转换，得到提取视频中音频的文件:mp3格式【根据结束时间进行压缩】
    /// </summary>
    /// <param name="ffmpegPath">ffmpeg工具路径</param>
    /// <param name="inputFile">文件路径</param>
    /// <param name="inputFormat">文件格式</param>
    /// <param name="outputFile">转换后的文件路径</param>
    /// <param name="ar">音频参数 默认 16k</param>
    /// <returns>转换成功返回 Success，失败返回ERROR:详细信息</returns>
    public string ConvertToMp3ByTime(string ffmpegPath, string inputFile, string inputFormat, string outputFile, string ToTime, string ar)
    {
      Process p2 = new Process();
      p2.StartInfo.FileName = ffmpegPath;
      // Same as ConvertToMp3, with -t limiting the extracted audio to ToTime, e.g. 0:02:00.
      p2.StartInfo.Arguments = "-i " + QuoteArgument(inputFile) + " -ar " + QuoteArgument(ar) + " -t " + QuoteArgument(ToTime) + " " + QuoteArgument(outputFile);
      p2.StartInfo.UseShellExecute = false;
      p2.StartInfo.CreateNoWindow = true;
      p2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
      p2.StartInfo.RedirectStandardOutput = true;
      p2.StartInfo.RedirectStandardError = true;
      string outputData = string.Empty;
      string errorData = string.Empty;
      p2.OutputDataReceived += (ss, ee) => { outputData += ee.Data; };
      p2.ErrorDataReceived += (ss, ee) => { errorData += ee.Data; };
      p2.Start();
      p2.BeginOutputReadLine();
      p2.BeginErrorReadLine();
      p2.WaitForExit();
      return p2.ExitCode == 0 ? "Success" : "ERROR:音频压缩过程中出现错误" + errorData;
    }
  }
}
