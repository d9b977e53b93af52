namespace MediaReduce
{
  using System;

  /// <summary>
  /// Public entry point. Every method reports its result as "Success" or an "ERROR:" string rather
  /// than throwing.
  /// </summary>
  public class MediaReduce
  {
    #region 图片转换
    /// <summary>
    /// 转换为jpeg图片
    /// </summary>
    public string ConvertToJpeg(string inputFile, string outputFile, long quality)
    {
      try
      {
        ImageConverter.Instance.ConvertToJpeg(inputFile, outputFile, quality);
        return "Success";
      }
      catch (Exception e)
      {
        return "ERROR:" + e.Message;
      }
    }
    #endregion

    #region 视频转换
    /// <summary>
    /// 转换为mp4 包含 Preset 参数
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
      // Exceptions from the Mp4Converter call, such as a missing ffmpeg path or an unparsable malv,
      // are returned as an ERROR string.
      try
      {
        return Mp4Converter.Instance.ConvertToMp4(ffmpegPath, inputFile, inputFormat, outputFile, zhenlv, malv, width, preset);
      }
      catch (Exception e)
      {
        return "ERROR:" + e.Message;
      }
    }

    /// <summary>
    /// 转换为Mp3
    /// </summary>
    /// <param name="ffmpegPath">ffmpeg工具路径</param>
    /// <param name="inputFile">文件路径</param>
    /// <param name="inputFormat">文件格式</param>
    /// <param name="outputFile">转换后的文件路径</param>
    /// <param name="ar">音频参数 默认 16k</param>
    /// <returns>转换成功返回Success,失败返回 ERROR:详细信息</returns>
    public string ConvertToMp3(string ffmpegPath, string inputFile, string inputFormat, string outputFile, string ar = "16k")
    {
      try
      {
        return Mp4Converter.Instance.ConvertToMp3(ffmpegPath, inputFile, inputFormat, outputFile, ar);
      }
      catch (Exception e)
      {
        return "ERROR:" + e.Message;
      }
    }
    #endregion

    /// <summary>
    /// 根据缩小的倍数压缩图片 multiple 默认 1
    /// </summary>
    public string ConvertToJpegBySize(string inputFile, string outputFile, long quality, int multiple)
    {
      try
      {
        // getThumImage already catches its own exceptions. This outer catch only covers failures
        // in getting the instance.
        return ImageConverter.Instance.getThumImage(inputFile, outputFile, quality, multiple);
      }
      catch (Exception e)
      {
        return "ERROR:" + e.Message;
      }
    }

    /// <summary>
    /// --根据结束时间---转换为mp4 包含 Preset 参数
    /// </summary>
    /// <param name="ToTime">结束时间（2分钟 -到-t 0:02:00）</param>
    public string ConvertToMp4ByTime(string ffmpegPath, string inputFile, string inputFormat, string outputFile, string ToTime, string zhenlv = "15", string malv = "128k", int width = 480, bool preset = true)
    {///-到-t 0:02:00
      // Exceptions are returned as an ERROR string, as in ConvertToMp4.
      try
      {
        return Mp4Converter.Instance.ConvertToMp4ByTime(ffmpegPath, inputFile, inputFormat, outputFile, ToTime, zhenlv, malv, width, preset);
      }
      catch (Exception e)
      {
        return "ERROR:" + e.Message;
      }
    }

    /// <summary>
    /// ---根据结束时间--转换为Mp3
    /// </summary>
    /// <param name="ToTime">结束时间（2分钟 -到-t 0:02:00）</param>
    public string ConvertToMp3ByTime(string ffmpegPath, string inputFile, string inputFormat, string outputFile, string ToTime, string ar = "16k")
    {
      try
      {
        return Mp4Converter.Instance.ConvertToMp3ByTime(ffmpegPath, inputFile, inputFormat, outputFile, ToTime, ar);
      }
      catch (Exception e)
      {
        return "ERROR:" + e.Message;
      }
    }
  }
}
