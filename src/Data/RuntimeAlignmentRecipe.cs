/*
 * Builds a throwaway alignment recipe at run time from a pattern image file and a list of
 * positions. Each point gets its own GUID, and all points share a single loaded image. It
 * implements IAlignmentRecipe with plain stored properties. The constructor sets only the name,
 * ID, reference type and points; the rest stay at their defaults until assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AT.Misc;
using AT.Products.Recipes;

namespace AT.Workflow.Data
{
    public class RuntimeAlignmentRecipe : IAlignmentRecipe
    {
        private readonly List<AlignmentPoint> alignmentPoints = new List<AlignmentPoint>();
        private string recipeName;
        private string id;
        private string lensName;
        private string description;
        private string author;
        private PointD offset;
        private string style;
        private Type editorType;
        private ReferenceType reference;
        private IAlignmentRecipe nextRecipe;

        public DateTime LastModifyDate { get; set; }

        public RuntimeAlignmentRecipe(string patternName, IEnumerable<PointD> points)
        {
            // Names the recipe by its creation time, in the form "RUNTIME yyyy-MM-dd HH:mm:ss",
            // and gives it a fresh GUID as its ID.
            recipeName = string.Format("RUNTIME {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            id = Guid.NewGuid().ToString();
            reference = ReferenceType.Dummy;
            // Loaded once and passed to every AlignmentPoint, so all points reference the same
            // Image; a missing file throws before any point is made.
            Image img = Image.FromFile(patternName);

            foreach (PointD point in points)
            {
                AlignmentPoint ap = new AlignmentPoint(point, Guid.NewGuid().ToString(), img);
                alignmentPoints.Add(ap);
            }
        }

        /// <summary>
        /// Returns a new list on each call, so changing it leaves the recipe's own list untouched,
        /// though the point objects themselves are shared.
        /// </summary>
        public List<IAlignmentPoint> GetPoints()
        {
            return alignmentPoints.Cast<IAlignmentPoint>().ToList();
        }

        /// <summary>
        /// Always null, so callers must handle the absence of D2D alignment info.
        /// </summary>
        public D2DAlignmentInfo GetD2DAlignmentInfo()
        {
            return null;
        }

        public string RecipeName
        {
            get { return recipeName; }
            set { recipeName = value; }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string LensName
        {
            get { return lensName; }
            set { lensName = value; }
        }

        public void CheckValid()
        {
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        public PointD Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public string Style
        {
            get { return style; }
            set { style = value; }
        }

        public IAlignmentRecipe NextRecipe
        {
            get { return nextRecipe; }
            set { nextRecipe = value; }
        }

        public Type EditorType
        {
            get { return editorType; }
            set { editorType = value; }
        }

        public ReferenceType Reference
        {
            get { return reference; }
            set { reference = value; }
        }
    }
}
