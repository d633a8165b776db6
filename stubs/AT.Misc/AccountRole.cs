// Stand-in for the maker's AT.Misc.AccountRole (framework): the role of a login account.
namespace AT.Misc
{
    public enum AccountRole
    {
        Operator,
        Engineer,
        Administrator
    }
}
