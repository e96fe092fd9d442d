using System;
using System.Reflection;

namespace RM645HC
{
    public class Program
    {
        [STAThread]
        public static void Main()
        {
            // The handler is attached before App.Main so that any dependency not found beside the
            // executable can be loaded from this assembly's embedded resources.
            AppDomain.CurrentDomain.AssemblyResolve += OnResolveAssembly;
            // Shift_JIS (code page 932) for the serial packets, the CSV files and the zip.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            App.Main();
        }

        private static Assembly OnResolveAssembly(object sender, ResolveEventArgs args)
        {  //２．３．１追加
            Assembly thisAssembly = Assembly.GetExecutingAssembly();

            //Get the Name of the AssemblyFile
            var assemblyName = new AssemblyName(args.Name);
            var dllName = assemblyName.Name + ".dll";

            //Load from Embedded Resources - This function is not called if the Assembly is in the Application Folder
            if (!assemblyName.CultureInfo.Equals(System.Globalization.CultureInfo.InvariantCulture)) dllName = String.Format(@"{0}\{1}", assemblyName.CultureInfo, dllName);

            using (var stream = thisAssembly.GetManifestResourceStream(dllName))
            {
                // Returning null lets the runtime report the load failure as usual.
                if(stream == null) return null;
                var assemblyData = new Byte[stream.Length];
                stream.Read(assemblyData, 0, assemblyData.Length);
                return Assembly.Load(assemblyData);
            }
        }
    }
}
