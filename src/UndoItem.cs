/*
 * Holds one undo snapshot: a board map plus scroll, zoom, angle and pixel values.
 */
namespace bboard
{
    public class UndoItem
    {
        public BoardMap map;
        public int ScrollX;
        public int ScrollY;
        public int zoom;
        public int angle;
        public int PixelX;
        public int PixelY;
    }
}
