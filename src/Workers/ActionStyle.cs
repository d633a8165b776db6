/*
 * Two action kinds, where Exposure has value 0 and Other has value 1.
 */
using System.Net.Sockets;

namespace AT.Workflow.Workers
{
    public enum ActionStyle
    {
        Exposure,

        Other
    }
}
