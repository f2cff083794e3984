
/*
 * Holds the inputs of a pile calculation: soil layers, each with its bottom elevation and
 * resistances, and the pile's geometry and two reinforcement groups. Concrete and Bar turn a class
 * or grade string into fixed strength and stiffness values in their constructors. An unmatched
 * string leaves all of their instance properties at their defaults. Gamma and Nu are static on
 * both, so one assignment changes them for every instance.
 */
namespace obsaNex
{
    public class Soil
    {
        public string Name { get; set; } = "Название слоя";

        public double BottomElv { get; set; }

        public double Qsk { get; set; }

        /// <summary>
        /// Nullable with a null default, unlike Qsk, so a layer may carry no value here and readers
        /// must handle null.
        /// </summary>
        public double? Qpk { get; set; } = null;

        public double Lambda { get; set; }
    }

    public class Pile
    {
        /// <summary>
        /// Both shape flags default to true, and nothing here keeps them consistent with each other
        /// or with SideLength and Diameter.
        /// </summary>
        public bool IsRec { get; set; } = true;

        public bool IsCircle { get; set; } = true;

        public double TopElv { get; set; }

        public double BottomElv { get; set; }

        public double SideLength { get; set; }

        public double Diameter { get; set; }

        public double PsiC { get; set; }

        public string ConcreteType { get; set; }

        public string BarType1 { get; set; }

        public int BarNum1 { get; set; }

        public int BarDia1 { get; set; }

        public string BarType2 { get; set; }

        public int BarNum2 { get; set; }

        public int BarDia2 { get; set; }

        public double Apy { get; set; }

        public double Fpy { get; set; }
    }

    public partial class Concrete
    {
        public double Ec { get; set; }

        /// <summary>
        /// Static and separate from Bar.Gamma; setting it affects every Concrete.
        /// </summary>
        public static double Gamma { get; set; } = 20.0;

        public static double Nu { get; set; } = 0.2;

        public double Fc { get; set; }

        public double Ft { get; set; }

        public double Ftk { get; set; }

        public Concrete(string Type)
        {
            // Matching is exact and case-sensitive; "b25" or a null Type matches no case and
            // leaves Fc, Ft, Ftk and Ec at 0.
            switch (Type)
            {
                case "B15":
                    Fc = 8.5;
                    Ft = 0.75;
                    Ftk = 1.15;
                    Ec = 23000;
                    break;
                case "B20":
                    Fc = 11.5;
                    Ft = 0.90;
                    Ftk = 1.40;
                    Ec = 27500;
                    break;
                // For example, new Concrete("B25") gives Fc 14.5, Ft 1.05, Ftk 1.60 and Ec 30000.
                case "B25":
                    Fc = 14.5;
                    Ft = 1.05;
                    Ftk = 1.60;
                    Ec = 30000;
                    break;
                case "B30":
                    Fc = 17;
                    Ft = 1.15;
                    Ftk = 1.80;
                    Ec = 32500;
                    break;
                case "B35":
                    Fc = 19.5;
                    Ft = 1.30;
                    Ftk = 2.05;
                    Ec = 34500;
                    break;
                case "B40":
                    Fc = 22;
                    Ft = 1.40;
                    Ftk = 2.20;
                    Ec = 36000;
                    break;
            }
        }
    }

    public partial class Bar
    {
        public string FontSign { get; set; }

        public double Es { get; set; }

        public static double Gamma { get; set; } = 78.50;

        public static double Nu { get; set; } = 0.3;

        public double Fy { get; set; }

        public double Fyc { get; set; }

        public Bar(string Type)
        {
            // Only "240" and "500" match; any other string leaves Fy, Fyc and Es at 0 and FontSign
            // null.
            switch (Type)
            {
                case "240":
                    Fy = 240;
                    Fyc = 200;
                    Es = 210000;
                    FontSign = "A 240";
                    break;
                // The key "500" yields Fy 400 and Fyc 360, so the key is not the Fy value itself.
                case "500":
                    Fy = 400;
                    Fyc = 360;
                    Es = 200000;
                    FontSign = "A 500C";
                    break;
            }
        }
    }
}
