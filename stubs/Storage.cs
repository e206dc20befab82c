// STAND-IN for XNA 3.1's storage (Microsoft.Xna.Framework.Storage), the Xbox 360's hard drive and memory units.
// The device is this machine's disk: a container is a real folder under SavedGamesFolder, made when it is opened.
// A test points SavedGamesFolder elsewhere.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        public static string SavedGamesFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "SavedGames");

        public bool IsConnected { get { return true; } }

        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(Directory.CreateDirectory(System.IO.Path.Combine(SavedGamesFolder, titleName)).FullName);
        }
    }

    public class StorageContainer : IDisposable
    {
        public string Path { get; private set; }

        public StorageContainer(string path) { Path = path; }

        public void Dispose() { }
    }
}
