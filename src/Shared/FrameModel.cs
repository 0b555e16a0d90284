/*
 * Four integer properties X, Y, W and H, which KeyFrameModel uses for Frame and SpriteSourceSize.
 */
namespace sohAPPy.Shared
{
    public class FrameModel
    {
        public FrameModel() { }
        public int X { get; set; }
        public int Y { get; set; }
        public int W { get; set; }
        public int H { get; set; }
    }
}
