// Stand-in for the maker's Storm.DAO.CommonData (framework): the database kind CommonFactory connects to.
namespace Storm.DAO
{
    public enum CommonData
    {
        /// <summary>The Access store of the original; here handed on to MySQL like MYSQL.</summary>
        Access = 0,
        MYSQL = 4
    }
}
