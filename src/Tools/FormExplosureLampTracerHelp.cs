/*
 * A Windows Forms window that shows fixed help text in a rich text box, framed by four
 * Infragistics toolbar dock areas driven by one toolbars manager. The constructor builds the
 * layout, and Dispose releases the component container.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace AT.Workflow.Tools
{
	/// <summary>
	/// Help window for the exposure lamp tracer.
	/// </summary>
	public class FormExplosureLampTracerHelp : System.Windows.Forms.Form
	{
        private RichTextBox richTextBox1;
        /// <summary>
        /// Created with the components container as its owner, so disposing that container also
        /// disposes this manager.
        /// </summary>
        private UltraToolbarsManager tools;
        private UltraToolbarsDockArea _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        
		public FormExplosureLampTracerHelp()
		{
			// Every control field stays null until this call creates and lays out the controls.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AT.Workflow.Tools.FormExplosureLampTracerHelp));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tools = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.tools)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(4, 28);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(692, 594);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "2008-12-16 9:09\n\n测试 K与运行时间之间的关系\n\nK = d/(p*t)\n\nd: 剂量\np: 功率\nt: 耗时\n\n1. 输入：\n\t重复次数、功率、剂量\n2. 输出：\n\t测试时间、K值\n\t（测试时间、重复次数、耗时、功率、剂量）写入文件，以图表形式显示（横轴测试时间，纵轴K值）。";
            // 
            // tools
            // 
            this.tools.DesignerFlags = 1;
            this.tools.DockWithinContainer = this;
            this.tools.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tools.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.StandardMdiChildAndDialog;
            // 
            // _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left
            // 
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.Name = "_FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left";
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 594);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left.ToolbarsManager = this.tools;
            // 
            // _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right
            // 
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(696, 28);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.Name = "_FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right";
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 594);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right.ToolbarsManager = this.tools;
            // 
            // _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top
            // 
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.Name = "_FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top";
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(700, 28);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top.ToolbarsManager = this.tools;
            // 
            // _FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom
            // 
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 622);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.Name = "_FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom";
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(700, 4);
            this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tools;
            // 
            // FormExplosureLampTracerHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 626);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormExplosureLampTracerHelp_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormExplosureLampTracerHelp";
            this.Text = "FormExplosureLampTracerHelp";
            ((System.ComponentModel.ISupportInitialize)(this.tools)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
