/*
 * Holds one inspection finding: an area defect, a two-point distance, a circle, a single measured
 * value or a good-die result. The fields for each kind sit side by side. Every specialised
 * constructor first runs the parameterless one, then sets only the fields of its kind, and the
 * other fields keep their defaults. Defect_rect_In_Pic is passed in directly for area defects. For
 * the measurement kinds it is computed from points, or from a centre and a size.
 */
using System;
using System.Drawing;
using AT.Misc;

namespace Storm.Defect
{
    /// <summary>
    /// 一个缺陷 (or the result of a good die): where it lies in the image and on the stage, its kind,
    /// what was measured and how the operator confirmed it.
    /// </summary>
    [Serializable]
    public class DefectItem
    {
        public int Id { get; set; }
        /// <summary>
        /// Holds the text form of a GUID. Constructors with a guid argument keep the generated GUID
        /// when that argument is null, and the distance constructor always keeps it.
        /// </summary>
        public string DefectGuid { get; set; }
        public Rectangle Defect_rect_In_Pic { get; set; }
        public PointD Defect_Pos_In_Stage { get; set; }
        public PointD Defect_Pos_Relative { get; set; }
        public DefectType Defect_type { get; set; }
        public int Defect_size_Px { get; set; }
        public int Defect_gray_avg { get; set; }
        public float Defect_size_area { get; set; }
        public float Defect_size_diagonal { get; set; }
        public string Defect_user_type { get; set; }
        public DefectState Defect_state { get; set; }
        public bool FindEdgeOK { get; set; }
        public Point MeasResultStart { get; set; }
        public Point MeasResultEnd { get; set; }
        public bool MeasResultOK { get; set; }
        public float MeasureDistance { get; set; }
        public enMeasureType MeasureType { get; set; }
        public float ReferenceValue { get; set; }
        public float CircleDiameter_um { get; set; }
        public int CircleDiameter_Pixel { get; set; }
        public float Circularity { get; set; }

        /// <summary>
        /// These defaults reach every other constructor through this(). MeasResultOK starts true,
        /// so area defects, which never set it, count as passing.
        /// </summary>
        public DefectItem()
        {
            DefectGuid = Guid.NewGuid().ToString();
            Defect_Pos_In_Stage = new PointD(0, 0);
            Defect_Pos_Relative = new PointD(0, 0);
            Defect_user_type = "";
            MeasResultOK = true;
        }

        /// <summary>
        /// An area defect: box in the image, size in pixels, mean gray and area (um^2).
        /// </summary>
        public DefectItem(Rectangle rect, PointD posInStage, PointD posRelative, DefectType type, int sizePx, int grayAvg,
            float area, string userType, DefectState state, string guid = null) : this()
        {
            Defect_rect_In_Pic = rect;
            Defect_Pos_In_Stage = posInStage;
            Defect_Pos_Relative = posRelative;
            Defect_type = type;
            Defect_size_Px = sizePx;
            Defect_gray_avg = grayAvg;
            Defect_size_area = area;
            Defect_user_type = userType;
            Defect_state = state;
            if (guid != null) DefectGuid = guid;
        }

        /// <summary>
        /// A distance measured between two points (edge found or not, result within limits or not).
        /// </summary>
        public DefectItem(bool findEdge, Point start, Point end, bool resultOK, PointD posInStage, PointD posRelative,
            DefectType type, float distance, string userType, DefectState state, float? referenceValue) : this()
        {
            FindEdgeOK = findEdge;
            MeasResultStart = start;
            MeasResultEnd = end;
            MeasResultOK = resultOK;
            // Normalises the two points into a box whatever their order. For example, start
            // (30,10) and end (10,40) give X 10, Y 10, width 20 and height 30.
            Defect_rect_In_Pic = Rectangle.FromLTRB(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Max(start.X, end.X), Math.Max(start.Y, end.Y));
            Defect_Pos_In_Stage = posInStage;
            Defect_Pos_Relative = posRelative;
            Defect_type = type;
            MeasureDistance = distance;
            // The distance is stored twice, as MeasureDistance and as the diagonal size, so code
            // reading either field sees it.
            Defect_size_diagonal = distance;
            Defect_user_type = userType;
            Defect_state = state;
            // A null reference value is stored as 0.
            ReferenceValue = referenceValue ?? 0;
        }

        /// <summary>
        /// A circle: centre, diameter (um and pixels) and circularity.
        /// </summary>
        public DefectItem(Point center, float diameter_um, int diameter_px, float circularity, bool resultOK, PointD posInStage,
            PointD posRelative, DefectType type, string userType, DefectState state, string guid = null) : this()
        {
            // A diameter of exactly -1 marks a failed edge search. Any other value, including 0,
            // sets FindEdgeOK to true.
            FindEdgeOK = diameter_um != -1f;
            CircleDiameter_um = diameter_um;
            CircleDiameter_Pixel = diameter_px;
            Circularity = circularity;
            MeasResultOK = resultOK;
            MeasResultStart = center;
            // Centres a square of the pixel diameter on the centre, using integer halving. For
            // example, centre (100,100) and diameter 4 give X 98, Y 98 and width 4, covering
            // pixels 98 to 101. Even sizes therefore sit half a pixel up and left of the centre.
            Defect_rect_In_Pic = new Rectangle(center.X - diameter_px / 2, center.Y - diameter_px / 2, diameter_px, diameter_px);
            Defect_Pos_In_Stage = posInStage;
            Defect_Pos_Relative = posRelative;
            Defect_type = type;
            Defect_user_type = userType;
            Defect_state = state;
            if (guid != null) DefectGuid = guid;
        }

        /// <summary>
        /// One value measured at a point (e.g. a height), with the marker size in pixels.
        /// </summary>
        public DefectItem(bool findEdge, Point pos, int scale, bool resultOK, PointD posInStage, PointD posRelative,
            DefectType type, float value, string userType, DefectState state, string guid = null) : this()
        {
            FindEdgeOK = findEdge;
            MeasResultStart = pos;
            MeasResultOK = resultOK;
            // Uses the same integer halving as the circle box, with scale as the marker's side
            // length in pixels.
            Defect_rect_In_Pic = new Rectangle(pos.X - scale / 2, pos.Y - scale / 2, scale, scale);
            Defect_Pos_In_Stage = posInStage;
            Defect_Pos_Relative = posRelative;
            Defect_type = type;
            // The single value is kept in MeasureDistance, so this value shares the field used by
            // two-point distances.
            MeasureDistance = value;
            Defect_user_type = userType;
            Defect_state = state;
            if (guid != null) DefectGuid = guid;
        }
    }
}
