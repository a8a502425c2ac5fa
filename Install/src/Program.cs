using System.Configuration.Install;

namespace Install
{
    class Program
    {
        /// <summary>
        /// Empty entry point; the work is done by the installer class.
        /// </summary>
        static void Main(string[] args)
        {
        }
    }
}
