// Stand-in for the recipe tree (AT.Exposure.WinForms): its root nodes.
using System;
using System.Collections.Generic;

namespace AT.Exposure.WinForms
{
    public partial class CUltraTree
    {
        public CUltraTree()
        {
            Nodes = new List<CTreeNode>();
        }

        public List<CTreeNode> Nodes { get; private set; }
    }
}
