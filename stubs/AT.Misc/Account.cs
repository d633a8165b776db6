// Stand-in for the maker's AT.Misc.Account (framework): a login account.
using System;

namespace AT.Misc
{
    [Serializable]
    public partial class Account
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string LoginID { get; set; }
        public string Password { get; set; }
        public string Date { get; set; }
        public AccountRole AccountRole { get; set; }
    }
}
