using System;
using System.Linq;
using System.Windows.Forms;
using AT.Workflow.Workers;

namespace AT.Workflow
{
    public static class Program
    {
        /// <summary>
        /// Registers the jobs and starts the services, then opens the top-level window named on the command line
        /// (default: the inspection window). A control made for a host is shown in a plain Form; a set-up step
        /// (ucWaferLayout) edits the stored recipe named by the second argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            JobRegister.Regist();
            // The services a host starts with the program, unloaded again when its window closes.
            IService[] services = { LensSwitchService.GetInstance(), StageStatusService.GetInstance(), SystemService.GetInstance() };
            foreach (IService service in services)
                service.InitializeService();
            string name = args.Length > 0 ? args[0] : "FormInspectWindow";
            // A set-up step edits the recipe its wizard hands on as "OldRecipe": here the stored recipe named second.
            if (args.Length > 1)
            {
                var recipe = AT.Exposure.Data.ProductSetupRecipeDBHelper.GetRecipe(args[1]);
                if (recipe == null)
                    throw new ArgumentException("No recipe named " + args[1]);
                Picasso.Svcs.DataSvcs.Write("OldRecipe", recipe);
            }
            Application.Run(CreateWindow(name));
            foreach (IService service in services)
                service.UnloadService();
        }

        public static Form CreateWindow(string name)
        {
            Type[] types;
            try
            {
                types = typeof(Program).Assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                // Types that need WPF (the inspection worker) do not load under Mono.
                types = ex.Types.Where(t => t != null).ToArray();
            }
            Type type = types.FirstOrDefault(t => t.Name == name && typeof(Control).IsAssignableFrom(t));
            if (type == null)
                throw new ArgumentException("No window named " + name);
            Control control = (Control)Activator.CreateInstance(type);
            if (control is Form form)
                return form;
            Form host = new Form { Text = name, Width = 1024, Height = 768 };
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            // The host shows a panel's data once it is on screen, as the set-up wizard does for its steps.
            if (control is UserControls.ControlBase panel)
                host.Shown += (s, e) => panel.UpdateUI();
            return host;
        }
    }
}
