using Newtonsoft.Json;

namespace Storm.Defect
{
}
