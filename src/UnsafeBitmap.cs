/*
 * Draws Game Boy 2-bit tile graphics into 24-bit bitmaps by writing pixels through a raw pointer
 * into locked bitmap memory. DrawTile decodes one 8x8 tile and locks and unlocks the bitmap
 * itself, and AssembleVRAMImage lays out a grid of such tiles. AssembleBlockImage and
 * AssembleMapImage build larger pictures by copying 8x8 pieces from a source bitmap with CopyTile,
 * locking both bitmaps around their loops. GetPixel, SetPixel and PixelAt work only between
 * LockBitmap and UnlockBitmap, because pBase is null outside that window.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace MegamanGB
{
    // assumes that pixel format is 24 bits per pixel
    public unsafe class UnsafeBitmap
    {
        private int stride;
        private BitmapData bitmapData = null;
        private Byte* pBase = null;
        /// <summary>
        /// Shade indices 0 to 3 run from lightest to black; DrawTile indexes this with its decoded
        /// 2-bit value, and CopyTile uses it to find the transparent colour.
        /// </summary>
        private PixelData[] Palette = new PixelData[4]{
            new PixelData(248, 248, 248), new PixelData(168, 168, 168), new PixelData(96, 96, 96), new PixelData(0, 0, 0) };
        private Bitmap bitmap;
        private int iWidth, iHeight;

        // constructor
        public UnsafeBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
            this.iWidth = bitmap.Width;
            this.iHeight = bitmap.Height;
        }

        public UnsafeBitmap(int width, int height)
        {
            this.bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            this.iWidth = width;
            this.iHeight = height;
        }

        public void Dispose()
        {
            bitmap.Dispose();
        }

        public Bitmap Bitmap
        {
            get { return bitmap; }
        }

        // get the bitmap size
        public Point PixelSize
        {
            get
            {
                GraphicsUnit unit = GraphicsUnit.Pixel;
                RectangleF bounds = bitmap.GetBounds(ref unit);

                return new Point((int)bounds.Width, (int)bounds.Height);
            }
        }
        // lock bitmap data
        public void LockBitmap()
        {
            GraphicsUnit unit = GraphicsUnit.Pixel;
            RectangleF boundsF = bitmap.GetBounds(ref unit);
            Rectangle bounds = new Rectangle((int)boundsF.X, (int)boundsF.Y, (int)boundsF.Width, (int)boundsF.Height);

            // figure out the number of bytes in a row
            // this is rounded up to be a multiple of 4
            // bytes, since a bitmap row is a multiple of 4 bytes
            // (32-bit aligned).
            stride = (int)boundsF.Width * sizeof(PixelData);
            // PixelData is three bytes, so a width of 10 gives 30 bytes, which rounds up to 32.
            if (stride % 4 != 0) stride = 4 * (stride / 4 + 1);

            // The 24bpp lock format matches the three-byte PixelData layout that PixelAt steps
            // through.
            bitmapData = bitmap.LockBits(bounds, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            pBase = (Byte*)bitmapData.Scan0.ToPointer();
        }

        public PixelData GetPixel(int x, int y)
        {
            return *PixelAt(x, y);
        }

        public void SetPixel(int x, int y, PixelData colour)
        {
            PixelData* pixel = PixelAt(x, y);
            *pixel = colour;
        }

        public void UnlockBitmap()
        {
            bitmap.UnlockBits(bitmapData);
            bitmapData = null;
            pBase = null;
        }
        // get the address of a pixel location
        public PixelData* PixelAt(int x, int y)
        {
            // The address is base + y*stride + x*3; x and y must lie inside the locked bitmap,
            // because nothing here checks them.
            return (PixelData*)(pBase + y * stride + x * sizeof(PixelData));
        }
        public void AssembleVRAMImage(Byte[] RawData, int ColorReg)
        {
            // Reads 24 rows of 16 tiles at 16 bytes each, so tile (x,y) starts at (y*16+x)*16,
            // RawData needs 6144 bytes and the target needs 128x192 pixels. The fixed block pins
            // the array while DrawTile reads through the pointer.
            for (int y = 0; y <= 23; y++)
            {
                for (int x = 0; x < 16; x++)
                {
                    fixed (Byte* vr = &RawData[x * 16 + (y * 16) * 16])
                    {
                        this.DrawTile(x * 8, y * 8, ColorReg, vr);
                    }
                }
            }
        }

        public void CopyTile(UnsafeBitmap FastSource, int SrcX, int SrcY, int TgtX, int TgtY, int Transparent)
        {
            PixelData SourcePixel;
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 8; x++)
                {
                    // Pixels past the source's edges are skipped; the target position is not
                    // checked.
                    if ((SrcX + x < FastSource.iWidth) && (SrcY + y < FastSource.iHeight))
                    {
                        SourcePixel = FastSource.GetPixel(SrcX + x, SrcY + y);
                        // A value of -1 copies every pixel; otherwise pixels equal to
                        // Palette[Transparent] are left untouched.
                        if ((Transparent == -1) || (!SourcePixel.Equals(this.Palette[Transparent])))
                        {
                            this.SetPixel(TgtX + x, TgtY + y, SourcePixel);
                        }
                    }
                }
            }
        }

        public void AssembleBlockImage(Bitmap SourceBmp, Byte[] BlockData, int BlockCount)
        {
            // Lock Bitmaps
            UnsafeBitmap tSource = new UnsafeBitmap(SourceBmp);
            tSource.LockBitmap();
            this.LockBitmap();
            // Read 4x2 program
            int idx = 0;
            // Each block takes four bytes, and the loops place two 16x16 blocks per 32-pixel row,
            // so block n lands at ((n%2)*16, (n/2)*16), the layout AssembleMapImage reads back.
            for (int j = 0; j < BlockCount; j += 2)
            {
                for (int i = 0; i < 4; i += 2)
                {
                    for (int ia = 0; ia < 2; ++ia)
                    {
                        // With ja innermost, a block's four bytes fill top-left, bottom-left,
                        // top-right and bottom-right in that order.
                        for (int ja = 0; ja < 2; ++ja)
                        {
                            int Block = BlockData[idx++];
                            // The high nibble picks the source row and the low nibble the column,
                            // each in 8-pixel steps from row 128: byte 0x23 gives SrcX 24 and SrcY
                            // 128+16 = 144.
                            int SrcY = Block & 0xF0;
                            int SrcX = (Block & 0x0F) << 3;
                            CopyTile(tSource, SrcX, 128 + (SrcY >> 1), (ia + i) * 8, (ja + j) * 8, -1);
                        }
                    }
                    // idx advances four per block, so with an odd count such as 3 the last row
                    // stops after one block (12/4 = 3) instead of reading a fourth block's bytes.
                    if (idx / 4 >= BlockCount)
                    {
                        break;
                    }
                }
            }
            // Unlock Bitmaps
            tSource.UnlockBitmap();
            this.UnlockBitmap();
        }

        public void AssembleMapImage(Bitmap SourceBmp, Byte[] MapData, int Width, int Height)
        {
            // Lock Bitmaps
            UnsafeBitmap tSource = new UnsafeBitmap(SourceBmp);
            tSource.LockBitmap();
            this.LockBitmap();
            for (int j = 0; j < Height; j++)
            {
                for (int i = 0; i < Width; i++)
                {
                    // Each map byte selects a 16x16 block from the two-wide block image; index 5
                    // gives BlockX 16 and BlockY 32. The output needs 16*Width by 16*Height
                    // pixels.
                    int MapIndex = MapData[j * Width + i];
                    int BlockX = (MapIndex % 2) * 16;
                    int BlockY = (MapIndex / 2) * 16;
                    CopyTile(tSource, BlockX, BlockY, (i * 16), (j * 16), -1);
                    CopyTile(tSource, BlockX + 8, BlockY, (i * 16 + 8), (j * 16), -1);
                    CopyTile(tSource, BlockX, BlockY + 8, (i * 16), (j * 16 + 8), -1);
                    CopyTile(tSource, BlockX + 8, BlockY + 8, (i * 16 + 8), (j * 16 + 8), -1);
                }
            }
            // Unlock Bitmaps
            tSource.UnlockBitmap();
            this.UnlockBitmap();
        }

        public void DrawLine(int X, int Y, int X2, int Y2, PixelData Color)
        {
            // Both ends are inclusive, so this fills the whole box from (X,Y) to (X2,Y2), and
            // nothing is drawn when X2 < X or Y2 < Y.
            for (int i = X; i < X2 + 1; i++)
            {
                for (int j = Y; j < Y2 + 1; j++)
                {
                    this.SetPixel(i, j, Color);
                }
            }
        }

        public void DrawRectangle(int X, int Y, int W, int H, PixelData Color)
        {
            // Because the ends are inclusive, the outline covers W+1 by H+1 pixels.
            DrawLine(X, Y, X + W, Y, Color);
            DrawLine(X, Y, X, Y + H, Color);
            DrawLine(X + W, Y, X + W, Y + H, Color);
            DrawLine(X, Y + H, X + W, Y + H, Color);
        }

        public void DrawTile(int X, int Y, int ColorReg, Byte* TileData)
        {
            // The bitmap must be unlocked when this is called, which is why AssembleVRAMImage
            // calls it without locking first.
            this.LockBitmap();
            {
                Byte TLD, BLD, CPix;
                for (int i = 0; i <= 7; i++)
                {
                    for (int j = 0; j <= 7; j++)
                    {
                        // Each tile row is two bytes; bit 7-j of the first gives the low bit and
                        // of the second the high bit, so bytes 0x80 and 0x80 give pixel 0 the
                        // value 3.
                        TLD = (Byte)(((TileData[i * 2] & (0x80 >> j)) & 0xff) >> (7 - j));
                        BLD = (Byte)(((TileData[i * 2 + 1] & (0x80 >> j)) & 0xff) >> (7 - j));

                        CPix = (Byte)((BLD << 1) + TLD);
                        PixelData* curpos = this.PixelAt(X + j, Y + i);
                        // A non-zero ColorReg maps index n to its bits 2n and 2n+1; 0xE4 maps each
                        // index to itself, and 0x1B reverses them.
                        if (ColorReg != 0)
                        {
                            switch (CPix)
                            {
                                case 0:
                                    CPix = (Byte)(ColorReg & 3);
                                    break;

                                case 1:
                                    CPix = (Byte)((ColorReg & 0xc) >> 2);
                                    break;

                                case 2:
                                    CPix = (Byte)((ColorReg & 0x30) >> 4);
                                    break;

                                case 3:
                                    CPix = (Byte)((ColorReg & 0xc0) >> 6);
                                    break;
                            }
                        }
                        *curpos = this.Palette[CPix];
                    }
                }
            }
            this.UnlockBitmap();
        }
    }
    public struct PixelData
    {
        public byte blue;
        public byte green;
        public byte red;

        /// <summary>
        /// Fields are declared blue, green, red to match the byte order of a 24bpp pixel in memory,
        /// while the constructor takes red first.
        /// </summary>
        public PixelData(byte r, byte g, byte b)
        {
            red = r;
            green = g;
            blue = b;
        }
    }
}
