/*
 * Shows a dialog for picking a job (an alignment recipe) from a tree. On Load, InitializeTree
 * builds the Infragistics tree from the folder and recipe structure returned by
 * ProductSetupRecipeDBHelper, then adds every recipe ID not already placed in that structure under
 * the root node keyed "System". Selecting a recipe node fills the detail labels on the right. A
 * left double-click or the OK button runs DoOpen, which accepts only one selected recipe whose
 * setup is finished, stores it in SelectedRecipe, sets DialogResult to OK and closes. Events are
 * wired in the constructor, but the tree is only filled during Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using AT.Exposure.WinForms;
using AT.Exposure.Data;
using AT.Products.Recipes;
using AT.Logging;
using AT.Misc;
using Storm.Misc.WaitForm;
using Picasso.UI.Winform.Setup;
using AT.Exposure.Recipes;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;

namespace AT.Workflow.WinForms
{
    public partial class FormJobSelect : FormBase
    {
        #region Fields

        private readonly Dictionary<string, UltraTreeNode> actionCollection = 
            new Dictionary<string, UltraTreeNode>();

        /// <summary>
        /// Product or folder dt
        /// </summary>
        private CUltraTree dtTree = null;

        /// <summary>
        /// Maps a recipe's display name to its tree node, so two recipes with the same name keep
        /// only the later node.
        /// </summary>
        private readonly Dictionary<string, UltraTreeNode> recipeNodes =
            new Dictionary<string, UltraTreeNode>();

        /// <summary>
        /// Recipe ID to name, taken from the database. Entries are removed as the stored structure
        /// places them, so after the first pass only unplaced recipes remain.
        /// </summary>
        private Dictionary<string, string> recipes = null;

        private int nodeCount = 0;
        private UltraTreeNode stackNode;
        /// <summary>
        /// Wraps treeImageList to supply image keys for folders and recipes; it is created in
        /// InitializeTree.
        /// </summary>
        private UltraTreeImages uti;

        /// <summary>
        /// 默认为空
        /// </summary>
        public IAlignmentRecipe SelectedRecipe = null;

        #endregion

        #region Constructors

        public FormJobSelect()
        {
            // Must run before InitializeEvents, because uiTree is read from the UCTree control
            // created here.
            this.InitializeComponent();

            this.InitializeEvents();
        }

        //加载JOBS
        private void FormJobSelect_Load(object sender, EventArgs e)
        {
            InitializeTree();
            // Leaves the caller seeing null unless a later DoOpen succeeds.
            SelectedRecipe = null;
        }
        #endregion


        private UltraTree uiTree
        {
            get { return this.UCTree.uiTree; }
        }

        private void InitializeEvents()
        {
            this.uiTree.AfterSelect += tree_AfterSelect;

            this.uiTree.AfterExpand += tree_AfterExpand;

            this.uiTree.Click += tree_Click;

            this.uiTree.MouseDoubleClick += uiTree_DoubleClick;
        }

        private void InitializeTree()
        {
            // Loaded before walking the structure, because both the loop below and RenderFolder
            // strike placed recipes from it.
            recipes = ProductSetupRecipeDBHelper.GetRecipeIDs();

            dtTree = ProductSetupRecipeDBHelper.GetUltraTree();

            this.uti = new UltraTreeImages(this.treeImageList);

            this.uiTree.AllowKeyboardSearch = true;

            // Allows multi-selection, but DoOpen acts only when exactly one node is selected.
            this.uiTree.SelectionBehavior = SelectionBehavior.ClippedExtended;

            this.uiTree.IncludeCollapsedDescendantsOnRangeSelection = DefaultableBoolean.True;

            // Copies the nodes to an array because the catch below removes from dtTree.Nodes,
            // which would break a direct enumeration.
            CTreeNode[] nodeArray = this.dtTree.Nodes.ToArray();
            foreach (CTreeNode tn in nodeArray)
            {
                UltraTreeNode node = new UltraTreeNode(tn.ID, tn.Name);
                node.Tag = tn;
                if (tn is CFolderNode)
                {
                    node.Override.NodeAppearance.Image = this.uti.FolderClosed;
                    node.Override.ActiveNodeAppearance.Image = this.uti.FolderOpened;

                    RenderFolder((CFolderNode)tn, node);
                }
                else
                {
                    // Recipes already placed in the tree are struck from the leftover list,
                    // matching the node ID against the dictionary keys.
                    if (this.recipes.ContainsKey(tn.ID))
                    {
                        this.recipes.Remove(tn.ID);
                    }

                    // Top-level recipes are indexed just like recipes nested inside folders.
                    this.recipeNodes[tn.Name] = node;

                    node.Override.NodeAppearance.Image = this.uti.RecipeClosed;
                    node.Override.ActiveNodeAppearance.Image = this.uti.RecipeOpened;
                }

                // If the tree rejects the node, the source node is dropped from dtTree as well, so
                // the model and the view stay aligned.
                try
                {
                    this.uiTree.Nodes.Add(node);
                }
                catch
                {
                    this.dtTree.Nodes.Remove(tn);
                }
            }

            // Requires a root node keyed "System" whose Tag is a CFolderNode, since the lines
            // below dereference it and cast its Tag.
            this.stackNode = this.uiTree.Nodes["System"] as UltraTreeNode;

            // "system" is an image key set on treeImageList in the designer file.
            this.stackNode.Override.NodeAppearance.Image = "system";
            this.stackNode.Override.ActiveNodeAppearance.Image = "system";

            // Example: if GetRecipeIDs returned A, B and C and the stored tree placed A and C,
            // only B is added here, both to the System folder model and under the System UI node.
            foreach (var recipe in this.recipes)
            {
                UltraTreeNode node = new UltraTreeNode(recipe.Key, recipe.Value);
                node.Override.NodeAppearance.Image = this.uti.RecipeClosed;
                node.Override.ActiveNodeAppearance.Image = this.uti.RecipeOpened;

                var cNode = new CAlignmentRecipeNode(recipe.Key, recipe.Value);
                CFolderNode fNode = (CFolderNode)this.stackNode.Tag;
                node.Tag = cNode;
                fNode.Add(cNode);
                stackNode.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Collects every leaf recipe node and refreshes each one that has a Form attached. It is
        /// reached only from btnRefresh, which the designer hides.
        /// </summary>
        private void RefreshRecipsForm()
        {
            var objectNodes = new List<CAlignmentRecipeNode>();
            foreach (UltraTreeNode rootNode in this.uiTree.Nodes)
            {
                GetAlignmentObjects(rootNode, objectNodes);
            }

            foreach (var node in objectNodes)
            {
                if (node.Form != null)
                {
                    node.Form.Refresh();
                }
            }
        }

        private delegate void DisplayMessageDelegate(UltraTreeNode node, CheckingState state);
        /// <summary>
        /// Keeps at most one right-side image: the first slot is added if empty, otherwise
        /// replaced.
        /// </summary>
        private void SetRightImage(UltraTreeNode node, string name)
        {
            if (node.RightImages.Count == 0)
            {
                node.RightImages.Add(this.treeImageList.Images[name]);
            }
            else
            {
                node.RightImages[0] = this.treeImageList.Images[name];
            }
        }

        /// <summary>
        /// Depth-first walk. Nodes with children are recursed into, and only leaves whose Tag is a
        /// CObjectNode are collected.
        /// </summary>
        private static void GetAlignmentObjects(UltraTreeNode parent, ICollection<CAlignmentRecipeNode> list)
        {
            if (parent.HasNodes)
            {
                foreach (UltraTreeNode node in parent.Nodes)
                {
                    GetAlignmentObjects(node, list);
                }
            }
            else
            {
                if (parent.Tag is CObjectNode)
                {
                    list.Add(parent.Tag as CAlignmentRecipeNode);
                }
            }
        }

        /// <summary>
        /// Mirrors a folder's children recursively under parentNode, recording and un-listing each
        /// recipe it meets, as the top-level loop does.
        /// </summary>
        private void RenderFolder(CFolderNode node, UltraTreeNode parentNode)
        {
            foreach (CTreeNode tn in node.Nodes)
            {
                UltraTreeNode uitn = new UltraTreeNode(tn.ID, tn.Name);
                uitn.Tag = tn;
                if (tn is CFolderNode)
                {
                    uitn.Override.NodeAppearance.Image = this.uti.FolderClosed;
                    uitn.Override.ActiveNodeAppearance.Image = this.uti.FolderOpened;
                    RenderFolder((CFolderNode)tn, uitn);
                    // Set after the children are added, restoring the expanded state saved by
                    // tree_AfterExpand.
                    uitn.Expanded = tn.Expended;
                }
                else
                {
                    this.recipeNodes[tn.Name] = uitn;

                    // Dictionary.Remove returns false for a missing key, so no ContainsKey check
                    // is needed here.
                    this.recipes.Remove(tn.ID);

                    uitn.Override.NodeAppearance.Image = this.uti.RecipeClosed;
                    uitn.Override.ActiveNodeAppearance.Image = this.uti.RecipeOpened;
                }
                parentNode.Nodes.Add(uitn);
            }
        }

        private static void tree_AfterExpand(object sender, NodeEventArgs e)
        {
            try
            {
                if (e.TreeNode.Tag is CFolderNode)
                {
                    CFolderNode node = (CFolderNode)(e.TreeNode.Tag);

                    // Persists the expansion on the model node, so a later RenderFolder reopens
                    // this folder.
                    node.Expended = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
        private void tree_Click(object sender, EventArgs e)
        {
            try
            {
                // The click handler gives no position, so the current cursor position is converted
                // to tree coordinates.
                Point mousePoints = this.uiTree.PointToClient(System.Windows.Forms.Control.MousePosition);

                UltraTreeNode node = uiTree.GetNodeFromPoint(mousePoints);

                if (node != null)
                {
                    return;
                }
                else
                {
                    // Clicking empty space clears the selection; clicking a node leaves selection
                    // to the tree itself.
                    this.uiTree.SelectedNodes.Clear();
                }

            }
            catch (Exception er)
            {
                Log.Error(this, er);
                ExceptionBox.Show(er);
            }
        }
        private void tree_AfterSelect(object sender, SelectEventArgs e)
        {
            // An empty NewSelections leaves the labels as they are.
            if (e.NewSelections.Count > 0)
            {
                bool select = false;

                // When several recipe nodes are selected, each overwrites the labels, so the last
                // recipe in NewSelections is shown.
                foreach (UltraTreeNode item in e.NewSelections)
                {
                    if (item.Tag is CObjectNode)
                    {
                        select = true;

                        CAlignmentRecipeNode node = (CAlignmentRecipeNode)item.Tag;



                        string name = "", date = "", description = "";
                        // Looks the details up by recipe name, not ID. The "name" ref value is
                        // shown as the author.
                        ProductSetupRecipeDBHelper.GetRecipeBasic(node.Name, ref date, ref name, ref description);
                        label_Job_Guid_val.Text = node.ID;
                        lblJobName_Value.Text = node.Name;
                        lblJob_modifyDate_value.Text = date;
                        lblAuthor_Value.Text = name;
                        lblDesc_val.Text = description;
                        
                    }
                }

                // Only non-recipe nodes were selected, such as folders, so the details are
                // blanked.
                if (!select)
                {
                    lblJobName_Value.Text = "";
                    lblJob_modifyDate_value.Text = "";
                    label_Job_Guid_val.Text = "";
                    lblAuthor_Value.Text = "";
                    lblDesc_val.Text = "";
                }
            }
        }
        private void uiTree_DoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Right or middle double-clicks are ignored.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            DoOpen();
        }

        private void DoOpen()
        {
            // Zero or several selected nodes do nothing.
            if (this.uiTree.SelectedNodes.Count != 1)
            { }
            else
            {
                if (this.uiTree.SelectedNodes[0].Tag is CObjectNode)
                {
                    // The loading screen is closed on every branch below, including both rejection
                    // messages.
                    WaitFormService.ShowLoadingScreen("加载中...");
                    CAlignmentRecipeNode node = (CAlignmentRecipeNode)this.uiTree.SelectedNodes[0].Tag;
                    IAlignmentRecipe ar = node.AlignmentRecipe;

                    // A recipe node whose AlignmentRecipe is null is treated as an invalid job.
                    if (ar == null)//JOB检查不ok
                    {
                        MessageService.ShowMessage("JOB无效,请重新选择");
                        WaitFormService.CloseForm();
                    }
                    else
                    {
                        ProductSetupRecipe PSR = node.AlignmentRecipe as ProductSetupRecipe;

                        // Only recipes at ST8_Finished can be chosen; any earlier setup step is
                        // rejected with a message.
                        if (PSR.SetupStep != enSetup_Steps.ST8_Finished)//JOB检查不ok
                        {
                            MessageService.ShowMessage("JOB未设置完成,请重新选择");
                            WaitFormService.CloseForm();
                        }
                        else
                        {
                            //set parameter
                            this.DialogResult = DialogResult.OK;
                            // DialogResult is set before Close, so a ShowDialog caller gets OK
                            // together with a non-null SelectedRecipe.
                            SelectedRecipe = ar;
                            WaitFormService.CloseForm();
                            this.Close();
                        }
                    }

                }
            }
        }


        #region IForm Members

        /// <summary>
        /// Nothing is translated; all UI text comes from the designer.
        /// </summary>
        protected override void TranslateUI()
        {
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Shares the same checks as a double-click, so OK with no valid single recipe selected
            // does nothing or shows a message.
            DoOpen();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshRecipsForm();
        }

    }


}
