using System;
using System.Linq;
using System.Windows.Forms;

namespace AT.Workflow
{
    public static class Program
    {
        /// <summary>
        /// Registers the jobs, then opens the top-level window named on the command line
        /// (default: the inspection window). A control made for a host is shown in a plain Form.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            JobRegister.Regist();
            string name = args.Length > 0 ? args[0] : "FormInspectWindow";
            Application.Run(CreateWindow(name));
        }

        public static Form CreateWindow(string name)
        {
            Type type = typeof(Program).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Control).IsAssignableFrom(t));
            if (type == null)
                throw new ArgumentException("No window named " + name);
            Control control = (Control)Activator.CreateInstance(type);
            if (control is Form form)
                return form;
            Form host = new Form { Text = name, Width = 1024, Height = 768 };
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            return host;
        }
    }
}
