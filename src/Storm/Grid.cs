namespace Storm
{
    /// <summary>
    /// A (row, column) cell of a grid: a die on the wafer or an image inside a die.
    /// </summary>
    [System.Serializable]
    public class Grid
    {
        public int Rows { get; set; }
        public int Cols { get; set; }

        public Grid(int rows, int cols)
        {
            Rows = rows;
            Cols = cols;
        }

        public override string ToString()
        {
            return string.Format("{0},{1}", Rows, Cols);
        }
    }
}
