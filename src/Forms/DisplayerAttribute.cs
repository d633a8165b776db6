/*
 * Attribute that stores a form type and, on each read of DisplayForm, creates a new instance of it
 * through Activator.
 */
using System;
using System.Windows.Forms;

namespace AT.Workflow.Forms
{
	public class DisplayerAttribute: Attribute
	{
		private Type displayer;

		public DisplayerAttribute(Type displayer)
		{
			this.displayer = displayer;
		}

		public Type Displayer
		{
			get{return displayer;}
			set{displayer = value;}
		}

		public Form DisplayForm
		{
			get{return (Form)Activator.CreateInstance(displayer);}
		}
	}
}
