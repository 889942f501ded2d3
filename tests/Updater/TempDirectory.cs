/*
 * Gives each test a new, uniquely named directory under the system temp path, created on
 * construction and deleted recursively on Dispose; subclasses override Dispose but must chain to
 * it.
 */
using System;
using System.IO;

namespace Garvanex.Tests.Updater
{
    /// <summary>
    /// A fresh work directory per test, removed afterwards.
    /// </summary>
    public abstract class TempDirectory : IDisposable
    {
        protected TempDirectory()
        {
            // The GUID in N format has no hyphens, keeping each test's directory apart.
            Directory = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
        }

        protected string Directory { get; }

        public virtual void Dispose()
        {
            System.IO.Directory.Delete(Directory, true);
        }
    }
}
