/*
 * Holds the settings for a grid of positions: a start point with X and Y steps, a column and row
 * count, start values, increments and direction flags for dosage, power and offset, and a list of
 * image names. Everything is stored as attributes of a single XML element. WriteXml writes them
 * and ReadXml reads them back under the same attribute names, while the XmlSerializer that calls
 * them opens and closes the element itself. Every value can be changed through its property, with
 * no checks on ranges or counts.
 */
using AT.Misc;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AT.Workflow.Data
{
    /// <summary>
    /// XmlSerializer goes through ReadXml and WriteXml, so the attribute names used there, not the
    /// property names, fix the file format: XIncrement is stored as incrementX and YIncrement as
    /// incrementY.
    /// </summary>
    [Serializable]
    public class CreateCondition : IXmlSerializable
    {
        public CreateCondition()
        {
            // Offset increment starts at zero, as the dosage and power increments do through their
            // field defaults.
            OffsetIncrement = 0;
        }
        #region XML Datas

        private double startX = 0.0; //Point start
        public double StartX
        {
            get { return startX; }
            set { startX = value; }
        }
        private double startY = 0.0; //Point start
        public double StartY
        {
            get { return startY; }
            set { startY = value; }
        }
        private double incrementX = 0.1;
        public double XIncrement
        {
            get { return incrementX; }
            set { incrementX = value; }
        }
        private double incrementY = 0.1;
        public double YIncrement
        {
            get { return incrementY; }
            set { incrementY = value; }
        }
        /// <summary>
        /// With the defaults, ColCount × RowCount is 2 × 1 = 2 positions.
        /// </summary>
        private int colCount = 2;
        public int ColCount
        {
            get { return colCount; }
            set { colCount = value; }
        }
        private int rowCount = 1;
        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        private double startDosage = 1000.0; //uj
        public double StartDosage
        {
            get { return startDosage; }
            set { startDosage = value; }
        }
        private double startPower = 20.0; //mW
        public double StartPower
        {
            get { return startPower; }
            set { startPower = value; }
        }
        private double startOffset = 0;
        public double StartOffset
        {
            get { return startOffset; }
            set { startOffset = value; }
        }
        private double dosageIncrement;
        public double DosageIncrement
        {
            get { return dosageIncrement; }
            set { dosageIncrement = value; }
        }
        private double powerIncrement;
        public double PowerIncrement
        {
            get { return powerIncrement; }
            set { powerIncrement = value; }
        }
        private double offsetIncrement;
        public double OffsetIncrement
        {
            get { return offsetIncrement; }
            set { offsetIncrement = value; }
        }

        private bool dosageDirection = true;
        public bool DosageDirection
        {
            get { return dosageDirection; }
            set { dosageDirection = value; }
        }
        private bool powerDirection = false;
        public bool PowerDirection
        {
            get { return powerDirection; }
            set { powerDirection = value; }
        }
        private bool offsetDirection = true;
        public bool OffsetDirection
        {
            get { return offsetDirection; }
            set { offsetDirection = value; }
        }
        /// <summary>
        /// Starts empty. ReadXml appends to it without clearing, so reading into an instance that
        /// already has names keeps those ahead of the loaded ones. The setter replaces the list
        /// outright, and a null list makes both ReadXml and WriteXml throw.
        /// </summary>
        private List<string> images = new List<string>();
        public List<string> Images
        {
            get { return images; }
            set { images = value; }
        }

        #endregion

        #region IXmlSerializable 成员

        /// <summary>
        /// No schema is supplied, as is usual for IXmlSerializable.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Every attribute up to imageCount is required. GetAttribute returns null for a
            // missing one and Parse then throws ArgumentNullException, while a malformed value
            // throws FormatException. Either way, the fields read before the failure are already
            // overwritten.
            startX = Double.Parse(reader.GetAttribute("startX"));
            startY = Double.Parse(reader.GetAttribute("startY"));
            incrementX = Double.Parse(reader.GetAttribute("incrementX"));
            incrementY = Double.Parse(reader.GetAttribute("incrementY"));

            colCount = Int32.Parse(reader.GetAttribute("colCount"));
            rowCount = Int32.Parse(reader.GetAttribute("rowCount"));

            startDosage = Double.Parse(reader.GetAttribute("startDosage"));
            startPower = Double.Parse(reader.GetAttribute("startPower"));
            startOffset = Double.Parse(reader.GetAttribute("startOffset"));
            dosageIncrement = Double.Parse(reader.GetAttribute("dosageIncrement"));
            powerIncrement = Double.Parse(reader.GetAttribute("powerIncrement"));
            offsetIncrement = Double.Parse(reader.GetAttribute("offsetIncrement"));

            // Boolean.Parse accepts True and False in any case, which matches what bool.ToString
            // writes.
            dosageDirection = Boolean.Parse(reader.GetAttribute("dosageDirection"));
            powerDirection = Boolean.Parse(reader.GetAttribute("powerDirection"));
            offsetDirection = Boolean.Parse(reader.GetAttribute("offsetDirection"));

            // imageCount tells how many numbered attributes to fetch: with 2, the loop reads
            // image_0 and image_1. A missing numbered attribute adds null to the list rather than
            // failing.
            int nCount = Int32.Parse(reader.GetAttribute("imageCount"));
            for (int i = 0; i <nCount; i++)
            {
                string f= reader.GetAttribute("image_" + i.ToString());
                Images.Add(f);
            }
            // All data lives in attributes, so this single Read is what moves the reader on from
            // the element's start tag.
            reader.Read();
        }
        public void WriteXml(XmlWriter writer)
        {
            // ToString here and Parse in ReadXml both use the current culture. Text written under
            // one culture can therefore fail or change under another: 0.1 written as 0,1 parses as
            // 1 where the comma is a group separator.
            writer.WriteAttributeString("startX", startX.ToString());
            writer.WriteAttributeString("startY", startY.ToString());
            writer.WriteAttributeString("incrementX", incrementX.ToString());
            writer.WriteAttributeString("incrementY", incrementY.ToString());

            writer.WriteAttributeString("colCount", colCount.ToString());
            writer.WriteAttributeString("rowCount", rowCount.ToString());

            writer.WriteAttributeString("startDosage", startDosage.ToString());
            writer.WriteAttributeString("startPower", startPower.ToString());
            writer.WriteAttributeString("startOffset", startOffset.ToString());
            writer.WriteAttributeString("dosageIncrement", dosageIncrement.ToString());
            writer.WriteAttributeString("powerIncrement", powerIncrement.ToString());
            writer.WriteAttributeString("offsetIncrement", offsetIncrement.ToString());

            writer.WriteAttributeString("dosageDirection", dosageDirection.ToString());
            writer.WriteAttributeString("powerDirection", powerDirection.ToString());
            writer.WriteAttributeString("offsetDirection", offsetDirection.ToString());
            // The count goes out before the names so ReadXml knows how many image_N attributes to
            // look up; with three names it writes imageCount 3, then image_0 to image_2.
            int n = Images.Count;
            writer.WriteAttributeString("imageCount", n.ToString());

            for (int i = 0; i < n; i++)
            {
                writer.WriteAttributeString("image_" + i.ToString(), Images[i]);
            }
        }


        #endregion
    }
}
