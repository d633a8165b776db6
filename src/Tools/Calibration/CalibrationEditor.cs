/*
 * Modal property-grid editor for a DMDCalibration value. GetEditStyle asks the grid for a modal
 * editor. EditValue then lets the user pick a .dmdcali file and deserializes it with XmlSerializer
 * into the new value.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using AT.Workflow.Calibration;
using System.IO;

namespace AT.Workflow.Tools.Calibration
{
    class CalibrationEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // With no provider, no editor service, or a cancelled dialog, the incoming value is
            // returned unchanged.
            if (provider != null)
            {
                IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));


                if (svc != null)
                {
                    OpenFileDialog frm = new OpenFileDialog();
                    frm.DefaultExt = "dmdcali";
                    frm.Filter = "Cali File(*.dmdcali)|*.dmdcali";
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        using (StreamReader reader = new StreamReader(frm.FileName))
                        {
                            System.Xml.Serialization.XmlSerializer serialier = new System.Xml.Serialization.XmlSerializer(typeof(DMDCalibration));
                            // Deserialization errors are not caught here and propagate out of
                            // EditValue.
                            value = serialier.Deserialize(reader);
                        }
                    }
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

    }
}
