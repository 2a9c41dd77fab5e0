/*
 * Pairs a bitmap and its top-left point with a click position and MaxDiff; Copy duplicates it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace IxreVik.Game.Chess.Connector
{
    [Serializable]
    public class ClickImage
    {
        public Point ImageLeftTop { get; set; }
        public Bitmap Image { get; set; }
        public Point ClickPosition { get; set; }
        public int MaxDiff { get; set; }
        
        public ClickImage Copy()
        {
            ClickImage ci = MemberwiseClone() as ClickImage;
            // Without this, MemberwiseClone would leave both objects sharing one Bitmap; a null
            // Image throws here.
            ci.Image = ci.Image.Clone() as Bitmap;
            return ci;
        }
    }
}
