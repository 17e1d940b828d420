// Stands in for IIS off Windows: the entry IIS://server/W3SVC/AppPools/pool is the folder
// server/W3SVC/AppPools/pool under IIS_ROOT (the current folder when it is unset).
using System.IO;

namespace System.DirectoryServices
{
    public class DirectoryEntry
    {
        private readonly string folder;

        public DirectoryEntry(string path)
        {
            folder = Path.Combine(Environment.GetEnvironmentVariable("IIS_ROOT") ?? ".", path.Substring("IIS://".Length));
        }

        // Gives the pool's folder name, as IIS gives its Name; a missing pool throws.
        public object InvokeGet(string propertyName)
        {
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("No such pool: " + folder);
            }
            return Path.GetFileName(folder);
        }

        // Logs the method's name and the time in the pool's folder.
        public object Invoke(string methodName, params object[] args)
        {
            File.AppendAllText(Path.Combine(folder, "log"), methodName + " " + DateTime.Now + Environment.NewLine);
            return null;
        }
    }
}
