namespace VelvarioDrawing_PCL
{
    /// <summary>
    /// An area in pixels of a drawing surface, without any toolkit's types.
    /// </summary>
    public struct Rectangle
    {
        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int Right => X + Width;

        public int Bottom => Y + Height;

        public bool Contains(int x, int y)
        {
            return x >= X && x < Right && y >= Y && y < Bottom;
        }
    }
}
