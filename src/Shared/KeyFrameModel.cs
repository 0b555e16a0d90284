/*
 * Describes one named frame: a FrameModel rectangle, rotation and trim flags, and SourceSizeModel
 * values for both the source size and the pivot.
 */
namespace sohAPPy.Shared
{
    public class KeyFrameModel
    {
        public KeyFrameModel() { }
        public string Filename { get; set; }
        public FrameModel Frame { get; set; }
        public bool Rotated { get; set; }
        public bool Trimmed { get; set; }
        public FrameModel SpriteSourceSize { get; set; }
        public SourceSizeModel SourceSize { get; set; }
        public SourceSizeModel Pivot { get; set; }
    }
}
