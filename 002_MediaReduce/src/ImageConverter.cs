/*
 * Re-encodes image files as JPEG at a given encoder quality through System.Drawing. It does this
 * either at full size, after applying the EXIF orientation to the pixels, or shrunk by an integer
 * divisor. One lazily created instance is shared through Instance and holds no per-call state, so
 * each conversion loads, transforms and saves its own Image inside a using block. Both public
 * methods build a one-entry EncoderParameters holding the Quality value and pass it to Save
 * together with a codec found by a linear scan.
 */
namespace MediaReduce
{
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.Text;

  internal class ImageConverter
  {
    /// <summary>
    /// Every read of Instance takes this lock before the null check, so at most one instance is
    /// ever created.
    /// </summary>
    private static readonly object _instanceLockObj = new object();
    private static ImageConverter _instance = null;

    public static ImageConverter Instance
    {
      get
      {
        lock (_instanceLockObj)
        {
          if (_instance == null)
          {
            _instance = new ImageConverter();
          }
          return _instance;
        }
      }
    }

    public void ConvertToJpeg(string inputFile, string outputFile, long quality)
    {
      ImageCodecInfo jpgEncoder = GetEncoder(ImageFormat.Jpeg);
      EncoderParameters myEncoderParameters = new EncoderParameters(1);

      // Save the image as a JPEG file with quality level.
      EncoderParameter myEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
      myEncoderParameters.Param[0] = myEncoderParameter;
      using (Image image = Image.FromFile(inputFile))
      {
        // 274 is the EXIF Orientation tag; an image without it is saved as loaded, with no
        // rotation.
        if (Array.IndexOf(image.PropertyIdList, 274) > -1)
        {
          // Only the first byte of the value is read. Values 1 to 8 pick a RotateFlip below; any
          // other value rotates nothing, yet the tag is still removed.
          int orientation = (int)image.GetPropertyItem(274).Value[0];
          switch (orientation)
          {
            case 1:
              // No rotation required.
              break;
            case 2:
              image.RotateFlip(RotateFlipType.RotateNoneFlipX);
              break;
            case 3:
              image.RotateFlip(RotateFlipType.Rotate180FlipNone);
              break;
            case 4:
              image.RotateFlip(RotateFlipType.Rotate180FlipX);
              break;
            case 5:
              image.RotateFlip(RotateFlipType.Rotate90FlipX);
              break;
            case 6:
              image.RotateFlip(RotateFlipType.Rotate90FlipNone);
              break;
            case 7:
              image.RotateFlip(RotateFlipType.Rotate270FlipX);
              break;
            case 8:
              image.RotateFlip(RotateFlipType.Rotate270FlipNone);
              break;
          }
          //清除该属性，否者，在某些浏览器上仍然会按照原来的方向显示
          image.RemovePropertyItem(274);
        }
        image.Save(outputFile, jpgEncoder, myEncoderParameters);
      }
    }

    /// <summary>
    /// Returns the first codec in the decoder list whose FormatID equals the format's Guid, or null
    /// when none matches.
    /// </summary>
    private ImageCodecInfo GetEncoder(ImageFormat format)
    {
      ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
      foreach (ImageCodecInfo codec in codecs)
      {
        if (codec.FormatID == format.Guid)
        {
          return codec;
        }
      }
      return null;
    }

    public string getThumImage(string sourceFile, string outputFile, long quality, int multiple)
    {
      try
      {
        long quality1 = quality;
        ImageCodecInfo myImageCodecInfo = GetEncoderInfo1("image/jpeg");
        System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
        EncoderParameters myEncoderParameters = new EncoderParameters(1);
        EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, quality1);
        myEncoderParameters.Param[0] = myEncoderParameter;
        using (Image image = System.Drawing.Image.FromFile(sourceFile))
        {
          float width = image.Width;
          float height = image.Height;
          // The bitmap size truncates toward zero. A 1001x750 source with multiple 2 gives a
          // 500x375 bitmap, while DrawImage scales the picture to 500.5x375.
          using (Bitmap b = new Bitmap((int)(width / multiple), (int)(height / multiple)))
          {
            using (Graphics g1 = Graphics.FromImage(b))
            {
              g1.DrawImage(image, 0, 0, width / multiple, height / multiple);
              g1.Save();
            }
            b.Save(outputFile, myImageCodecInfo, myEncoderParameters);
          }
        }
        // Any exception above, including a file that cannot be loaded, comes back as an ERROR:
        // string rather than being thrown.
        return "Success";
      }
      catch (Exception e)
      {
        return "ERROR:" + e.Message;
      }
    }

    /// <summary>
    /// 获取图片编码信息
    /// </summary>
    private ImageCodecInfo GetEncoderInfo1(String mimeType)
    {
      int j;
      ImageCodecInfo[] encoders;
      encoders = ImageCodecInfo.GetImageEncoders();
      // Linear scan on the exact MIME string; returns null when no encoder matches.
      for (j = 0; j < encoders.Length; ++j)
      {
        if (encoders[j].MimeType == mimeType)
          return encoders[j];
      }
      return null;
    }

  }
}
