/*
 * Two integer properties, W and H, used by KeyFrameModel.
 */
namespace sohAPPy.Shared
{
    public class SourceSizeModel
    {
        public SourceSizeModel() { }
        public int W { get; set; }
        public int H { get; set; }
    }
}
