using Picasso.Auto;
using Picasso.UI.Winform;

namespace Storm.Defect
{ 
}
