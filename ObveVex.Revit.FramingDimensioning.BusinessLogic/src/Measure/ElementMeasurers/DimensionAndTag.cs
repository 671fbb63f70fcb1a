using Autodesk.Revit.DB;

namespace ObveVex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// 将尺寸标注与其创建的标记关联
    /// </summary>
    public class DimensionAndTag
    {
        /// <summary>
        /// 创建的尺寸标注
        /// </summary>
        public Dimension Dimension { get; set; }

        /// <summary>
        /// 相关的标记
        /// </summary>
        public IndependentTag Tag { get; set; }

        /// <summary>
        /// 初始化 <see cref="DimensionAndTag"/> 类型的新实例
        /// </summary>
        /// <param name="dimension">对应的尺寸标注</param>
        /// <param name="tag">对应的标记</param>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            // Arguments are stored without null checks, so consumers must test either property
            // before use.
            Dimension = dimension;
            // Public setters let the pairing be replaced after construction.
            Tag = tag;
        }
    }
}
