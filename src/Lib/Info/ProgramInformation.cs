using System.Reflection;

namespace IxvaRo.OpenImage.Lib.Info
{
    /// <summary>
    /// Gives the product's name, version, copyright and description from this program's assembly.
    /// </summary>
    public static class ProgramInformation
    {
        private static readonly Assembly assembly = typeof(ProgramInformation).Assembly;

        public static string Product
        {
            get { return assembly.GetCustomAttribute<AssemblyProductAttribute>().Product; }
        }

        public static string Version
        {
            get { return assembly.GetName().Version.ToString(); }
        }

        public static string Copyright
        {
            get { return assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright; }
        }

        public static string Description
        {
            get { return assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description; }
        }
    }
}
