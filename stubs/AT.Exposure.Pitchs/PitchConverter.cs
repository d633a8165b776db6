// Stand-in for the wafer map converter (AT.Exposure.Pitchs): writes a layout's die results as a plain text map,
// a header (recipe, flag, rows, columns) and one line per row: '.' not inspected, '1' good, 'X' defective.
using System;
using System.IO;
using System.Text;

namespace AT.Exposure.Pitchs
{
    public partial class PitchConverter
    {
        /// <summary>Writes the map into a new stream and hands it to save.</summary>
        public void Export(PitchCollection pitchs, object[,] dies, Action<Stream> save, string recipeName, string flag)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Write(pitchs, stream, recipeName, flag);
                stream.Position = 0;
                save(stream);
            }
        }

        /// <summary>Rewrites the given map stream with the current results.</summary>
        public void Update(PitchCollection pitchs, object[,] dies, Stream stream, string flag)
        {
            stream.SetLength(0);
            Write(pitchs, stream, null, flag);
            stream.Position = 0;
        }

        private static void Write(PitchCollection pitchs, Stream stream, string recipeName, string flag)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Recipe:" + recipeName);
            text.AppendLine("Flag:" + flag);
            text.AppendLine("Rows:" + pitchs.TotalRow);
            text.AppendLine("Cols:" + pitchs.TotalCol);
            foreach (PitchField[] row in pitchs)
            {
                foreach (PitchField field in row)
                {
                    AlignmentPitch pitch = field as AlignmentPitch;
                    text.Append(!field.InspectRequired ? '.' : pitch != null && pitch.IsFine ? '1' : 'X');
                }
                text.AppendLine();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
