// Stand-in for the maker's Storm.DAO.CommonData (framework): the database kind CommonFactory connects to.
namespace Storm.DAO
{
    public enum CommonData
    {
        MYSQL = 4
    }
}
