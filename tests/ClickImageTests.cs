/*
 * Checks that ClickImage.Copy gives the copy its own Bitmap and the same ClickPosition.
 */
using System.Drawing;
using IxreVik.Game.Chess.Connector;
using Xunit;

namespace QualerelChess.Tests
{
    public class ClickImageTests
    {
        [Fact]
        public void CopyHasABitmapOfItsOwn()
        {
            ClickImage original = new ClickImage { Image = new Bitmap(2, 2), ClickPosition = new Point(1, 1) };
            ClickImage copy = original.Copy();
            copy.Image.SetPixel(0, 0, Color.Red);
            // A new 32-bit ARGB Bitmap starts with every pixel 0, so 0 here shows the original was
            // not changed.
            Assert.Equal(0, original.Image.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), copy.Image.GetPixel(0, 0).ToArgb());
            Assert.Equal(original.ClickPosition, copy.ClickPosition);
        }
    }
}
