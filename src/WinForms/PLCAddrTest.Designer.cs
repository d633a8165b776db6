using System;
using System.Windows.Forms;

using AT.Kernel;
using AT.Products.Devices;

using Tuple = System.Tuple<AT.Products.Devices.SwitchDevice, string, System.Drawing.Color>;

namespace AT.Workflow.WinForms
{
    partial class PLCAddrTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.statusContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOpenWindow = new System.Windows.Forms.Button();
            this.btnCloseWindow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.Location = new System.Drawing.Point(0, 106);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(800, 344);
            this.container.TabIndex = 0;
            // 
            // statusContainer
            // 
            this.statusContainer.Location = new System.Drawing.Point(0, 0);
            this.statusContainer.Name = "statusContainer";
            this.statusContainer.Size = new System.Drawing.Size(800, 100);
            this.statusContainer.TabIndex = 1;
            // 
            // btnOpenWindow
            // 
            this.btnOpenWindow.Location = new System.Drawing.Point(12, 456);
            this.btnOpenWindow.Name = "btnOpenWindow";
            this.btnOpenWindow.Size = new System.Drawing.Size(75, 23);
            this.btnOpenWindow.TabIndex = 2;
            this.btnOpenWindow.Text = "开门";
            this.btnOpenWindow.UseVisualStyleBackColor = true;
            this.btnOpenWindow.Click += new System.EventHandler(this.btnOpenWindow_Click);
            // 
            // btnCloseWindow
            // 
            this.btnCloseWindow.Location = new System.Drawing.Point(93, 456);
            this.btnCloseWindow.Name = "btnCloseWindow";
            this.btnCloseWindow.Size = new System.Drawing.Size(75, 23);
            this.btnCloseWindow.TabIndex = 2;
            this.btnCloseWindow.Text = "关门";
            this.btnCloseWindow.UseVisualStyleBackColor = true;
            this.btnCloseWindow.Click += new System.EventHandler(this.btnCloseWindow_Click);
            // 
            // PLCAddrTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 641);
            this.Controls.Add(this.btnCloseWindow);
            this.Controls.Add(this.btnOpenWindow);
            this.Controls.Add(this.statusContainer);
            this.Controls.Add(this.container);
            this.Name = "PLCAddrTest";
            this.Text = "PLC地址测试";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
