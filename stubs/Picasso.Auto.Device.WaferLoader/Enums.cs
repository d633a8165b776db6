// Stand-in for the maker's Picasso.Auto.Device.WaferLoader enums: loader stations and actions.
namespace Picasso.Auto.Device.WaferLoader
{
    public enum Station { Stage, PreAlign, Test, CassetteA, CassetteB }

    public enum CleanLoaderAction { Load, UnLoad, Home, MoveToFront }
}
