// Stand-in for the recipe tree's nodes (AT.Exposure.WinForms): a node has an id and a name; folders hold nodes,
// object nodes stand for a stored object (a recipe) and the form showing it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AT.Exposure.WinForms
{
    public partial class CTreeNode
    {
        public CTreeNode(string id, string name)
        {
            ID = id;
            Name = name;
        }

        public string ID { get; set; }

        public string Name { get; set; }

        /// <summary>Whether a folder was left expanded.</summary>
        public bool Expended { get; set; }
    }

    public partial class CObjectNode : CTreeNode
    {
        public CObjectNode(string id, string name)
            : base(id, name)
        {
        }

        /// <summary>The form showing the object (null when none is open).</summary>
        public Form Form { get; set; }
    }
}
