/*
 * Checks the MediaReduce conversions used before upload: JPEG through System.Drawing, and MP4 and
 * MP3 through the ffmpeg executable whose path is passed in. Results are the text "Success" or a
 * text beginning with "ERROR:". xUnit creates a new instance for each test, so each test gets its
 * own temporary folder, made in the constructor and deleted in Dispose. Video inputs are generated
 * with ffmpeg's lavfi test sources, and RunFfmpeg also reads stream details of the outputs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 记录界面上传前调用的图片、音视频压缩（ffmpeg 用 Debian 的 /usr/bin/ffmpeg）
    /// </summary>
    public class MediaReduceTests : IDisposable
    {
        private const string Ffmpeg = "/usr/bin/ffmpeg";
        /// <summary>
        /// A new GUID for each instance keeps tests from sharing files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mediareduce-" + Guid.NewGuid().ToString("N"));
        private readonly MediaReduce.MediaReduce reduce = new MediaReduce.MediaReduce();

        public MediaReduceTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Deletes the folder recursively along with everything the test wrote.
            Directory.Delete(dir, true);
        }

        private static string RunFfmpeg(string arguments)
        {
            // -y lets ffmpeg overwrite outputs without asking. Standard error is redirected
            // because ffmpeg writes its stream details there.
            ProcessStartInfo info = new ProcessStartInfo(Ffmpeg, "-hide_banner -y " + arguments) { UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                // Reading to the end before WaitForExit keeps ffmpeg from blocking on a full pipe.
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // On a nonzero exit code, ffmpeg's output becomes the failure message.
                Assert.True(p.ExitCode == 0, err);
                return err;
            }
        }

        [Fact]
        public void ConvertToJpegWritesAReadableJpeg()
        {
            string png = Path.Combine(dir, "in.png"), jpg = Path.Combine(dir, "out.jpg");
            using (Bitmap bmp = new Bitmap(64, 48))
            {
                // Fills the 64x48 bitmap with one colour and saves it as PNG, the input for the
                // JPEG conversion.
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.CornflowerBlue);
                bmp.Save(png, ImageFormat.Png);
            }
            // 60 is the quality passed to the conversion.
            Assert.Equal("Success", reduce.ConvertToJpeg(png, jpg, 60L));
            using (Image img = Image.FromFile(jpg))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                // The conversion keeps the 64-pixel width.
                Assert.Equal(64, img.Width);
            }
        }

        [Fact]
        public void ConvertToMp4AndMp3GiveFilesFfmpegCanRead()
        {
            string clip = Path.Combine(dir, "clip.avi"), mp4 = Path.Combine(dir, "out.mp4"), mp3 = Path.Combine(dir, "out.mp3");
            // One second of 640x360 video at 15 fps with a sine tone, saved as AVI.
            RunFfmpeg("-f lavfi -i testsrc=duration=1:size=640x360:rate=15 -f lavfi -i sine=duration=1 -c:v mpeg4 -c:a pcm_s16le \"" + clip + "\"");

            Assert.Equal("Success", reduce.ConvertToMp4(Ffmpeg, clip, "avi", mp4));
            // Decoding to the null muxer prints the stream size: 480x270 keeps the 16:9 shape,
            // both sides scaled by 0.75 from 640x360.
            Assert.Contains("480x270", RunFfmpeg("-i \"" + mp4 + "\" -f null -"));

            Assert.Equal("Success", reduce.ConvertToMp3(Ffmpeg, clip, "avi", mp3));
            Assert.Contains("Audio: mp3", RunFfmpeg("-i \"" + mp3 + "\" -f null -"));
        }

        [Fact]
        public void MissingInputGivesErrorResult()
        {
            string missing = Path.Combine(dir, "missing.png");
            // A missing input gives an ERROR result from the image conversion and from the ffmpeg
            // one alike.
            Assert.StartsWith("ERROR:", reduce.ConvertToJpeg(missing, Path.Combine(dir, "x.jpg"), 60L));
            Assert.StartsWith("ERROR:", reduce.ConvertToMp4(Ffmpeg, Path.Combine(dir, "missing.avi"), "avi", Path.Combine(dir, "x.mp4")));
        }

        [Fact]
        public void ConvertToMp3OfUnreadableFileGivesErrorResult()
        {
            string bad = Path.Combine(dir, "bad.mp3");
            // A text file with an .mp3 name gives ffmpeg nothing to decode.
            File.WriteAllText(bad, "not audio");
            Assert.StartsWith("ERROR:", reduce.ConvertToMp3(Ffmpeg, bad, "mp3", Path.Combine(dir, "out.mp3")));
        }

        [Fact]
        public void ConvertToMp3ByTimeOfUnreadableFileGivesErrorResult()
        {
            string bad = Path.Combine(dir, "bad.mp3");
            File.WriteAllText(bad, "not audio");
            Assert.StartsWith("ERROR:", reduce.ConvertToMp3ByTime(Ffmpeg, bad, "mp3", Path.Combine(dir, "out.mp3"), "0:02:00", "16k"));
        }

        [Fact]
        public void ConvertToMp4ByTimeGivesTheRequestedWidth()
        {
            string clip = Path.Combine(dir, "clip.avi"), mp4 = Path.Combine(dir, "out.mp4");
            RunFfmpeg("-f lavfi -i testsrc=duration=1:size=640x360:rate=15 -f lavfi -i sine=duration=1 -c:v mpeg4 -c:a pcm_s16le \"" + clip + "\"");

            // With width 320, the 640x360 clip is halved to 320x180.
            Assert.Equal("Success", reduce.ConvertToMp4ByTime(Ffmpeg, clip, "mp4", mp4, "0:02:00", "15", "720k", 320, true));
            Assert.Contains("320x180", RunFfmpeg("-i \"" + mp4 + "\" -f null -"));
        }

        [Fact]
        public void ConvertToMp4OfVideoWithoutSoundSucceeds()
        {
            string clip = Path.Combine(dir, "silent.avi"), mp4 = Path.Combine(dir, "out.mp4"), mp4ByTime = Path.Combine(dir, "out2.mp4");
            // Only the video source is given, so the clip has no audio stream.
            RunFfmpeg("-f lavfi -i testsrc=duration=1:size=640x360:rate=15 -c:v mpeg4 \"" + clip + "\"");

            Assert.Equal("Success", reduce.ConvertToMp4(Ffmpeg, clip, "mp4", mp4));
            // Calls the shorter ConvertToMp4ByTime overload with only the time limit.
            Assert.Equal("Success", reduce.ConvertToMp4ByTime(Ffmpeg, clip, "mp4", mp4ByTime, "0:02:00"));
        }
    }
}
