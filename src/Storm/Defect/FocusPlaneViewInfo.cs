using Picasso.Auto;

namespace Storm.Defect
{
}
