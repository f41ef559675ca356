using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using ImageMagick;
using System.Drawing.Text;
using System.Text.Json;

namespace GalvoNor
{
    public class Graphics_Utilities
    {
        public const long JPEG_Quality = 75L;

        #region Avatar Extensions
        /// <summary>
        /// Generates an avatar image with the initials of the client's first and last name. 
        /// </summary>
        /// <param name="firstName">Client's first name</param>
        /// <param name="lastName">Client's last name</param>
        /// <param name="BGColorIndex">Index for pre-selected background colors</param>
        /// <returns>Avatar image</returns>
        public static byte[] Generate_Avatar(string firstName, string lastName, int BGColorIndex)
        {
            string Initials = string.Empty;
            // When both names are present, the initials are their first letters. When only one is
            // present, its first two letters are used. When both are empty, the avatar is a plain
            // circle. Null names throw.
            if (firstName.Length > 0 && lastName.Length > 0)
            {
                Initials = String.Format("{0}{1}", firstName[0], lastName[0]).ToUpper();
            }
            else if (firstName.Length > 0) { Initials = firstName.Substring(0, Math.Min(2, firstName.Length)).ToUpper(); }
            else if (lastName.Length > 0) { Initials = lastName.Substring(0, Math.Min(2, lastName.Length)).ToUpper(); }

            List<string> colorList = new List<string> { "1E4488", "FEBD3D", "E1251B", "6DBE4B", "E888B6", "9175B5", "FF7417" };

            // BGColorIndex must be in the range 0–6; any other value throws
            // ArgumentOutOfRangeException.
            String strColor = colorList[BGColorIndex];

            Bitmap myBitmap = new Bitmap(192, 192);

            StringFormat DrawFormat = new StringFormat();
            DrawFormat.Alignment = StringAlignment.Center;
            DrawFormat.LineAlignment = StringAlignment.Center;
            string strFontsPath = HttpContext.Current.Server.MapPath("~/fonts/");
            System.Drawing.Text.PrivateFontCollection myFontCollection = new System.Drawing.Text.PrivateFontCollection();
            myFontCollection.AddFontFile(strFontsPath + "Roboto-Regular.ttf");
            System.Drawing.Font myFont = new Font(myFontCollection.Families[0], 82, FontStyle.Bold, GraphicsUnit.Pixel);

            Graphics myGraphics = Graphics.FromImage(myBitmap);
            myGraphics.Clear(Color.Transparent);
            myGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            myGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;


            // Code to draw circle with initials inside
            using (Brush br = new SolidBrush(ColorTranslator.FromHtml("#" + strColor)))
            {
                myGraphics.FillEllipse(br, new Rectangle(0, 0, 192, 192));
            }

            // The text is centred near the middle of the 192x192 bitmap, drawn with an 82-pixel
            // font.
            myGraphics.DrawString(Initials, myFont, new SolidBrush(Color.White), 95, 100, DrawFormat);
            myGraphics.Flush();

            MemoryStream myOutputStream = new MemoryStream();
            myBitmap.Save(myOutputStream, ImageFormat.Png);
            // GetBuffer returns the stream's whole internal array, which can be longer than the
            // PNG data written to it.
            return myOutputStream.GetBuffer();
        }

        /// <summary>
        /// Generate Client Pin Image with the provided PIN
        /// </summary>
        /// <param name="clientNum">Client Pin</param>
        /// <returns>Client Pin Image</returns>
        public static byte[] Generate_Pin_Avatar(string clientNum)
        {
            string copyRight = clientNum;

            Bitmap myBitmap = new Bitmap(192, 150);

            StringFormat DrawFormat = new StringFormat();
            DrawFormat.Alignment = StringAlignment.Center;
            DrawFormat.LineAlignment = StringAlignment.Center;
            // This is a relative path, so it resolves against the current request's directory,
            // unlike the "~/fonts/" path used for the avatar.
            string strFontsPath = HttpContext.Current.Server.MapPath("fonts\\");
            System.Drawing.Text.PrivateFontCollection myFontCollection = new System.Drawing.Text.PrivateFontCollection();
            myFontCollection.AddFontFile(strFontsPath + "Roboto-Regular.ttf");
            System.Drawing.Font myFontTitle = new Font(myFontCollection.Families[0], 32, FontStyle.Bold, GraphicsUnit.Pixel);
            System.Drawing.Font myFont = new Font(myFontCollection.Families[0], 82, FontStyle.Bold, GraphicsUnit.Pixel);

            Graphics myGraphics = Graphics.FromImage(myBitmap);
            myGraphics.Clear(Color.Transparent);
            myGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            myGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // This fill replaces the transparent clear above, leaving the badge background opaque.
            myGraphics.Clear((Color)new ColorConverter().ConvertFromString("#494b4f"));
            myGraphics.DrawString("Mobile PIN", myFontTitle, new SolidBrush(Color.White), 96, 30, DrawFormat);

            myGraphics.DrawString(copyRight, myFont, new SolidBrush(Color.White), 96, 100, DrawFormat);
            myGraphics.Flush();

            MemoryStream myOutputStream = new MemoryStream();
            myBitmap.Save(myOutputStream, ImageFormat.Png);
            return myOutputStream.GetBuffer();
        }
        #endregion


        #region Upload Image File Extensions

        /// <summary>
        /// Method to rotate an image by 90 degree if it's landscape
        /// </summary>
        /// <param name="buffer">original image buffer</param>
        /// <returns>rotated image buffer</returns>
        public static byte[] RotateImage90(byte[] buffer)
        {
            System.Drawing.Image img = System.Drawing.Image.FromStream(new System.IO.MemoryStream(buffer));

            // Only landscape images are rotated, and they come out as PNG; portrait or square
            // inputs are returned byte for byte.
            if (img.Width > img.Height)
            {
                img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);

                // Ensure saved as PNG to preserve transparency (avoid JPEG white background)
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                img.Save(memStream, ImageFormat.Png);
                buffer = memStream.ToArray();
            }

            return buffer;
        }

        /// <summary>
        /// Crops an image from its center to specified dimensions
        /// </summary>
        /// <param name="buffer">Original image buffer</param>
        /// <param name="destinationSize">Destination image dimensions</param>
        /// <returns>Cropped image buffer</returns>
        public static byte[] CropImageFromCenter(byte[] buffer, System.Drawing.Size destinationSize)
        {
            if (buffer == null || buffer.Length == 0 || destinationSize.Width <= 0 || destinationSize.Height <= 0)
                return buffer;

            // Any failure while decoding, drawing or encoding returns the input bytes unchanged,
            // so callers cannot tell from the result whether a crop took place.
            try
            {
                using (var originalMemoryStream = new System.IO.MemoryStream(buffer))
                using (var originalImage = System.Drawing.Image.FromStream(originalMemoryStream))
                {
                    // Calculate original dimensions
                    int originalWidth = originalImage.Width;
                    int originalHeight = originalImage.Height;

                    // Calculate scale factor to maintain aspect ratio
                    float scaleHeight = (float)originalHeight / destinationSize.Height;
                    float scaleWidth = (float)originalWidth / destinationSize.Width;
                    // Takes the smaller ratio so the crop box fits inside the source on both axes.
                    // E.g. a 1000x600 source for a 200x200 target gives ratios 3.0 and 5.0, so the
                    // scale is 3.0 and the crop is 600x600 at x=200, y=0.
                    float scale = Math.Min(scaleHeight, scaleWidth);

                    // Calculate dimensions for cropping from center
                    int calculatedSourceWidth = Math.Max(1, (int)(destinationSize.Width * scale));
                    int calculatedSourceHeight = Math.Max(1, (int)(destinationSize.Height * scale));

                    // Center positioning coordinates
                    int xAnchorPoint = Math.Max(0, (originalWidth - calculatedSourceWidth) / 2);
                    int yAnchorPoint = Math.Max(0, (originalHeight - calculatedSourceHeight) / 2);

                    // Define source rectangle (the crop area from original image)
                    var sourceRect = new System.Drawing.Rectangle(xAnchorPoint, yAnchorPoint, calculatedSourceWidth, calculatedSourceHeight);

                    // Define destination rectangle (the output size)
                    var destRect = new System.Drawing.Rectangle(0, 0, destinationSize.Width, destinationSize.Height);

                    // Create the resized/cropped bitmap
                    using (var resizedBitmap = new System.Drawing.Bitmap(destinationSize.Width, destinationSize.Height))
                    {
                        using (var graphics = System.Drawing.Graphics.FromImage(resizedBitmap))
                        {
                            // Set high quality rendering options
                            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                            graphics.DrawImage(originalImage, destRect, sourceRect, System.Drawing.GraphicsUnit.Pixel);
                        }

                        // Convert back to byte array
                        using (var outputMemoryStream = new System.IO.MemoryStream())
                        {
                            var jpegCodec = GetEncoder(System.Drawing.Imaging.ImageFormat.Jpeg);
                            // The encoder lookup scans the decoder list, which matches by format
                            // GUID; a null result returns the original bytes.
                            if (jpegCodec == null)
                                return buffer; // Return original buffer if codec not found

                            var encoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                            encoderParameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, JPEG_Quality);

                            resizedBitmap.Save(outputMemoryStream, jpegCodec, encoderParameters);

                            return outputMemoryStream.ToArray();
                        }
                    }
                }
            }
            catch
            {
                // Return original buffer if any exception occurs
                return buffer;
            }
        }

        /// <summary>
        /// Ensure image orientation is matched from EXIF rotation data
        /// </summary>
        /// <param name="originalImage">original image</param>
        /// <returns>normalized image</returns>
        public static System.Drawing.Image SetImageOrientation(System.Drawing.Image originalImage)
        {
            try
            {
                // Only the first matching property is used, thanks to the break further down;
                // values other than 3, 6 and 8 leave the image unchanged.
                foreach (var prop in originalImage.PropertyItems)
                {
                    if (prop.Id == 0x0112 || prop.Id == 5029 || prop.Id == 274)
                    {
                        var type = prop.Value[0];
                        switch (type)
                        {
                            case 3:
                                originalImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                                break;
                            case 6:
                                originalImage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                                break;
                            case 8:
                                originalImage.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                                break;
                        }
                        break;
                    }
                }
            }
            catch {}
            
            return originalImage;
        }

        /// <summary>
        /// Resize uploaded images to a specified maximum size in MBs
        /// </summary>
        /// <param name="buffer">original image buffer</param>
        /// <param name="maxSizeMB">maximum size in MBs</param>
        /// <returns>resized image buffer</returns>
        public static byte[] ResizeUploadedImagesMaxMBs(byte[] buffer, int maxSizeMB)
        {
            // With maxSizeMB = 2 the limit is 2,097,152 bytes. The int product overflows once
            // maxSizeMB exceeds 2047.
            int maxBytes = maxSizeMB * 1024 * 1024;
            
            byte[] buff = buffer;
            // Each pass shrinks both edges to 90% and re-encodes as JPEG, so the result is JPEG
            // whenever at least one pass runs. An input already under the limit is returned as it
            // is, in its own format.
            while(buff.Length > maxBytes)
            {
                double scaleFactor = 0.9;
                using (var stream = new System.IO.MemoryStream(buff))
                using (var img = SetImageOrientation(System.Drawing.Image.FromStream(stream)))
                {
                    int newWidth = (int)(img.Width * scaleFactor);
                    int newHeight = (int)(img.Height * scaleFactor);
                    using (var resized = new System.Drawing.Bitmap(newWidth, newHeight))
                    using (var graphics = System.Drawing.Graphics.FromImage(resized))
                    {
                        graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                        graphics.DrawImage(img, 0, 0, newWidth, newHeight);

                        // Save resized image as JPEG
                        using (var output = new System.IO.MemoryStream())
                        {
                            var jpegCodecInfo = GetEncoder(System.Drawing.Imaging.ImageFormat.Jpeg);
                            var encoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                            encoderParameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, JPEG_Quality);

                            resized.Save(output, jpegCodecInfo, encoderParameters);

                            buff = output.ToArray();
                        }
                    }
                }
            }

            return buff;
        }

        /// <summary>
        /// Resize uploaded logo/icon images with width and/or height caps.
        /// Pass 0 for one dimension to keep aspect ratio (e.g., ResizeUploadedImages(buffer, 0, 600) limits height only).
        /// Skips resizing if both dimensions fall within the provided caps; returns the original bytes.
        /// Avoids upscaling so blur is not introduced.
        /// </summary>
        /// <param name="buffer">original image buffer</param>
        /// <param name="maxWidth">maximum width cap (0 = no width cap)</param>
        /// <param name="maxHeight">maximum height cap (0 = no height cap)</param>
        /// <returns>resized image buffer</returns>
        public static byte[] ResizeUploadedImages(byte[] buffer, int maxWidth, int maxHeight)
        {
            const int DEFAULT_JPEG_QUALITY = 90;

            using (var magickImage = new MagickImage(buffer))
            {
                // AutoOrient comes before the size reads so the width and height compared against
                // the caps are the upright dimensions.
                magickImage.AutoOrient();
                magickImage.Strip();

                int width = (int)magickImage.Width;
                int height = (int)magickImage.Height;

                if (width <= 0 || height <= 0)
                {
                    throw new ArgumentException("Source image has invalid dimensions.");
                }

                // preserve aspect for a missing dimension
                if (maxWidth <= 0)
                {
                    maxWidth = (int)Math.Round(width * (double)maxHeight / height);
                }
                if (maxHeight <= 0)
                {
                    maxHeight = (int)Math.Round(height * (double)maxWidth / width);
                }

                // if already within caps, skip resizing
                if (width <= maxWidth && height <= maxHeight)
                {
                    return buffer;
                }

                var geometry = new MagickGeometry((uint)maxWidth, (uint)maxHeight)
                {
                    IgnoreAspectRatio = false,
                    Greater = true,
                    Less = false
                };

                magickImage.Resize(geometry);

                // preserve alpha where present by emitting PNG
                if (magickImage.HasAlpha)
                {
                    magickImage.Format = MagickFormat.Png;
                    return magickImage.ToByteArray();
                }

                magickImage.Format = MagickFormat.Jpeg;
                // The clamp holds the quality between 0 and 100; with the constant 90 it always
                // yields 90.
                magickImage.Quality = (uint)(DEFAULT_JPEG_QUALITY < 0 ? 0 : DEFAULT_JPEG_QUALITY > 100 ? 100 : DEFAULT_JPEG_QUALITY);
                return magickImage.ToByteArray();
            }
        }

        /// <summary>
        /// Normalizes an uploaded icon/logo into a PNG byte array no larger than the given size.
        /// Selects the largest frame from multi-frame formats like ICO so the result
        /// represents the best available quality.
        /// </summary>
        /// <param name="buffer">Original image or icon buffer</param>
        /// <param name="maxSize">Maximum edge length in pixels</param>
        /// <returns>PNG byte array, or null if parsing/resizing fails</returns>
        public static byte[] NormalizeIconToPng(byte[] buffer, int maxSize)
        {
            // Invalid input yields null instead of throwing; a parse or resize failure further
            // down also yields null.
            if (buffer == null || buffer.Length == 0 || maxSize <= 0)
            {
                return null;
            }

            try
            {
                using (var magickImages = new MagickImageCollection(buffer))
                {
                    if (magickImages.Count == 0)
                    {
                        return null;
                    }

                    IMagickImage<byte> selected = magickImages[0];
                    foreach (IMagickImage<byte> frame in magickImages)
                    {
                        // Compares pixel areas as ulong so that multiplying width by height cannot
                        // overflow; a tie keeps the earlier frame, so the first of several
                        // equal-size frames wins.
                        if (((ulong)frame.Width * frame.Height) > ((ulong)selected.Width * selected.Height))
                        {
                            selected = frame;
                        }
                    }

                    // Works on a clone so the chosen frame inside the collection is left
                    // untouched; the clone is disposed here and the collection disposes the rest.
                    using (IMagickImage<byte> normalized = selected.Clone())
                    {
                        normalized.AutoOrient();
                        normalized.Strip();

                        // Only oversized images are resized. Smaller icons keep their size and are
                        // not enlarged, since Greater = true restricts the resize to shrinking.
                        if (normalized.Width > maxSize || normalized.Height > maxSize)
                        {
                            MagickGeometry geometry = new MagickGeometry((uint)maxSize, (uint)maxSize)
                            {
                                IgnoreAspectRatio = false,
                                Greater = true
                            };
                            normalized.Resize(geometry);
                        }

                        normalized.Format = MagickFormat.Png;
                        return normalized.ToByteArray();
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Resize and cover-crop uploaded background images so they always match the provided target dimensions.
        /// The image is resized to fully cover the requested width/height and then trimmed from the center.
        /// </summary>
        /// <param name="buffer">original image buffer</param>
        /// <param name="width">target width</param>
        /// <param name="height">target height</param>
        /// <returns>cover-cropped image buffer</returns>
        public static byte[] ResizeCoverCropImages(byte[] buffer, int width, int height)
        {
            const int DEFAULT_JPEG_QUALITY = 90;

            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException("Target dimensions must be positive.");
            }

            using (var magickImage = new MagickImage(buffer))
            {
                magickImage.AutoOrient();
                magickImage.Strip();

                uint currentWidth = magickImage.Width;
                int currentHeight = (int)magickImage.Height;

                if ((int)currentWidth <= 0 || currentHeight <= 0)
                {
                    throw new ArgumentException("Source image has invalid dimensions.");
                }

                // Resizes only when the size differs, so an upload already at the exact target
                // goes straight to re-encoding. FillArea scales until both edges at least cover
                // the target, then Extent trims the overflow equally from each side around the
                // centre.
                if ((int)currentWidth != width || currentHeight != height)
                {
                    var geometry = new MagickGeometry((uint)width, (uint)height)
                    {
                        FillArea = true
                    };
                    magickImage.Resize(geometry);
                    // Extent is needed because FillArea alone leaves one edge larger than
                    // requested; e.g. a 1000x500 source for an 800x800 target becomes 1600x800,
                    // and 400 pixels come off each side.
                    magickImage.Extent((uint)width, (uint)height, Gravity.Center);
                }

                if (magickImage.HasAlpha)
                {
                    magickImage.Format = MagickFormat.Png;
                    return magickImage.ToByteArray();
                }

                magickImage.Format = MagickFormat.Jpeg;
                magickImage.Quality = (uint)(DEFAULT_JPEG_QUALITY < 0 ? 0 : DEFAULT_JPEG_QUALITY > 100 ? 100 : DEFAULT_JPEG_QUALITY);
                return magickImage.ToByteArray();
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Get jpg encoder info format
        /// </summary>
        /// <param name="format">image format</param>
        /// <returns>encoder format</returns>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            var codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (var codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                    return codec;
            }
            return null;
        }

        /// <summary>
        /// Helper function to keep image aspect ratio
        /// </summary>
        /// <param name="src">original image</param>
        /// <param name="maxWidth">maximum width of image</param>
        /// <param name="maxHeight">maximum height of image</param>
        /// <param name="enlarge">is enlarge to be performed</param>
        /// <returns>resized aspect ratio</returns>
        protected static System.Drawing.Size ResizeKeepAspect(System.Drawing.Size src, int maxWidth, int maxHeight, bool enlarge)
        {
            // Without enlarge, the caps are clamped to the source size, so the scale never exceeds
            // 1. E.g. a 400x200 source with caps 800x800 stays 400x200.
            maxWidth = enlarge ? maxWidth : Math.Min(maxWidth, src.Width);
            maxHeight = enlarge ? maxHeight : Math.Min(maxHeight, src.Height);

            // The scale is computed in decimal; the smaller of the two ratios makes the result fit
            // both caps.
            decimal rnd = Math.Min(maxWidth / (decimal)src.Width, maxHeight / (decimal)src.Height);
            return new System.Drawing.Size((int)Math.Round(src.Width * rnd), (int)Math.Round(src.Height * rnd));
        }
        #endregion
    }
}
