using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    /// <summary>
    /// Does Revit's part for the add-in: reads its manifest, loads the assembly that it names, and runs each
    /// command on a stand-in application with an active document.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string manifest = args.Length > 0
                ? Path.GetFullPath(args[0])
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CybeVel.Revit.FramingExtensions4D.addin");

            foreach (XElement addIn in XDocument.Load(manifest).Root.Elements("AddIn").Where(a => (string)a.Attribute("Type") == "Command"))
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(manifest), (string)addIn.Element("Assembly")));
                Type type = assembly.GetType((string)addIn.Element("FullClassName"), true);
                IExternalCommand command = (IExternalCommand)Activator.CreateInstance(type);

                UIApplication application = new UIApplication(new UIDocument(new Document()));
                string message = "";
                Result result = command.Execute(new ExternalCommandData(application), ref message, new ElementSet());
                Console.WriteLine($"{type.FullName}: {result} {message}");
            }
        }
    }
}
