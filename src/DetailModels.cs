using PropertyChanged;

namespace obsaNex
{
    /// <summary>
    /// 预埋件：边距 ML1 至 ML4 与锚筋长度 MSA
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class MEmbeddedParts
    {
        public double ML1 { get; set; }

        public double ML2 { get; set; }

        public double ML3 { get; set; }

        public double ML4 { get; set; }

        public double MSA { get; set; }
    }

    /// <summary>
    /// 机械锚固：偏移 MA
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class MMechanicalAnchor
    {
        public double MA { get; set; }
    }

    /// <summary>
    /// 预应力：偏移 PL1 至 PL3
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class MPrestress
    {
        public double PL1 { get; set; }

        public double PL2 { get; set; }

        public double PL3 { get; set; }
    }
}
