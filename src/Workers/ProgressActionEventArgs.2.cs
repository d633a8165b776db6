using System.Net.Sockets;

namespace AT.Workflow.Workers
{
}
