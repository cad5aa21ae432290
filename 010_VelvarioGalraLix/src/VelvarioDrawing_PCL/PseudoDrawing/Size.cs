/*
 * Mutable integer width and height pair; being a struct, every assignment copies it.
 */
namespace VelvarioDrawing_PCL.PseudoDrawing
{
    public struct Size
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
