// Example host that does AutoCAD's part for obsaNex: loads obsaNex.dll, calls Initialize, runs one command on an STA thread with a WPF dispatcher.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Threading;
using Autodesk.AutoCAD.Runtime;

namespace obsaNex
{
    internal static class Program
    {
        /// <summary>
        /// args[0]: the command (EF, ELOAD or ERC); args[1], optional: the path of obsaNex.dll, else the one beside this exe.
        /// </summary>
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: AcadHost EF|ELOAD|ERC [obsaNex.dll]");
                return 1;
            }
            var assembly = Assembly.LoadFrom(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "obsaNex.dll"));
            var type = assembly.GetTypes().First(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract);
            var command = type.GetMethods().FirstOrDefault(m =>
                string.Equals(m.GetCustomAttribute<CommandMethodAttribute>()?.GlobalName, args[0], StringComparison.OrdinalIgnoreCase));
            if (command == null)
            {
                Console.WriteLine("unknown command: " + args[0]);
                return 1;
            }
            // AutoCAD runs commands on its UI thread; the dispatcher keeps the modeless window alive (Ctrl+C ends the host).
            var thread = new Thread(() =>
            {
                var application = (IExtensionApplication)Activator.CreateInstance(type);
                application.Initialize();
                // AutoCAD locks the drawing for a command while it runs.
                using (Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument())
                {
                    command.Invoke(application, null);
                }
                Dispatcher.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return 0;
        }
    }
}
