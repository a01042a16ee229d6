using System;
using System.IO;
using Xunit;

// Every test here points the one AppDomain-wide DataDirectory at its own database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CompanyHouse.Tests
{
    /// <summary>
    /// Gives each test a fresh copy of the shipped CMS.sqlite, found through the Database
    /// setting's |DataDirectory|.
    /// </summary>
    public abstract class FreshDatabase : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected FreshDatabase()
        {
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CMS.sqlite"), Path.Combine(folder, "CMS.sqlite"));
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
