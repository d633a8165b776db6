using System.Drawing;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// 消息处理成员
    /// </summary>
    public delegate void MessageHandler(string message,Color color);
}
