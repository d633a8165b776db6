// Stand-in for a folder tree node (AT.Exposure.WinForms): the nodes it holds.
using System;
using System.Collections.Generic;

namespace AT.Exposure.WinForms
{
    public partial class CFolderNode : CTreeNode
    {
        public CFolderNode(string id, string name)
            : base(id, name)
        {
            Nodes = new List<CTreeNode>();
        }

        public List<CTreeNode> Nodes { get; private set; }

        public void Add(CTreeNode node)
        {
            Nodes.Add(node);
        }
    }
}
