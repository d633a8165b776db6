namespace Storm.Defect
{
    /// <summary>
    /// 缺陷类型。
    /// The scan core (worker), the database loader (FormDefectView.DefectData), the defect list (FormDefectView.ListAndMap)
    /// and defect.ini (WaferDefectData) name the same kinds of defect with different words; names that
    /// stand for the same kind share one value, so a defect written under one name is read under the other.
    /// </summary>
    public enum DefectType
    {
        /// <summary>颗粒 — area / gray / diagonal</summary>
        DefType_Partical = 2, BumpBroken = 2, Mura = 2, BlackSpot = 2,
        /// <summary>划痕 — area / gray / diagonal</summary>
        DefType_Scratch = 3, Scratch_normal = 3, Intense_Scratch = 3, LightScratch = 3,
        /// <summary>崩边 — area / gray / diagonal</summary>
        DefType_Chip = 4, Scratch_digging = 4, Fairint_Scratch = 4, DarkScratch = 4,
        /// <summary>破裂 — area / gray / diagonal</summary>
        DefType_Crack = 5, BubblesInBump = 5, Smura = 5, BrightSpot = 5,
        /// <summary>位置偏差 — distance between two points</summary>
        DefType_PositionDeviate = 6, Edge_Chips = 6, MarkDefect = 6, SegLogo = 6,
        /// <summary>圆形偏差 — diameter / circularity</summary>
        DefType_RoundDeviate = 7, Edge_Bump = 7, Bump = 7, BigSpot = 7,
        /// <summary>Bump缺陷 — one measured value</summary>
        DefType_BumpDefect = 8, EdgeHighMeasure = 8, BumpNg = 8, DieLogo = 8,
        /// <summary>颗粒 — area / side length</summary>
        DefType_Partical2 = 9, Crack = 9, QPEM_Focused = 9, DeformedObject = 9,
        /// <summary>DIE丢失 — no measurement</summary>
        DefType_DieLost = 1, LostGrain = 1, Surface = 1,
        /// <summary>字符缺陷 — no measurement</summary>
        DefType_Signature = 10, AddedGrain = 10, LineGoodDie = 10,
        /// <summary>其它 — area; also the result of a good die</summary>
        DefType_Others = 11, UnKnown = 11, Unknow = 11, Dot = 11,
        /// <summary>no measurement</summary>
        CoatSidesAnomaly = 12, Extra_Dot = 12,
    }
}
