using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MySpace.Tests
{
    /// <summary>
    /// Runs each test in a fresh copy of the shipped AppData folder, which the program opens
    /// relative to the working folder.
    /// </summary>
    public abstract class AppDataFolder : IDisposable
    {
        private readonly string home = Environment.CurrentDirectory;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected AppDataFolder()
        {
            Directory.CreateDirectory(Path.Combine(this.Folder, "AppData"));
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData")))
            {
                File.Copy(file, Path.Combine(this.Folder, "AppData", Path.GetFileName(file)));
            }
            Environment.CurrentDirectory = this.Folder;
        }

        public virtual void Dispose()
        {
            Environment.CurrentDirectory = this.home;
            Directory.Delete(this.Folder, true);
        }
    }
}
