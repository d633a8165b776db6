// Stand-in for the maker's Picasso.Auto.Device.Interface.IConnection: a device reached over a connection.
namespace Picasso.Auto.Device.Interface
{
    public partial interface IConnection
    {
        void Connect();
    }
}
