using System.Reflection;

namespace IxvaRo.OpenImage.Lib.Info
{
    /// <summary>
    /// Gives the product's name, version, copyright and description from this program's assembly.
    /// </summary>
    public static class ProgramInformation
    {
        private static readonly Assembly assembly = typeof(ProgramInformation).Assembly;

        /// <summary>
        /// Gets the product's name.
        /// </summary>
        public static string Product
        {
            get { return assembly.GetCustomAttribute<AssemblyProductAttribute>().Product; }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        public static string Version
        {
            get { return assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Gets the copyright.
        /// </summary>
        public static string Copyright
        {
            get { return assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public static string Description
        {
            get { return assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description; }
        }
    }
}
