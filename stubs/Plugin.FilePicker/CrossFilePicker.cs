// Stand-in for the Xam.Plugin.FilePicker package, which is not served here: the pick asks on the
// console for a file's path, and an empty answer is a cancelled pick.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.FilePicker.Abstractions;

namespace Plugin.FilePicker
{
    public class CrossFilePicker
    {
        public static CrossFilePicker Current { get; } = new CrossFilePicker();

        public Task<FileData> PickFile()
        {
            Console.Write("File path (empty to cancel): ");
            string filePath = Console.ReadLine();
            return Task.FromResult(string.IsNullOrEmpty(filePath) ? null : new FileData(filePath));
        }
    }
}

namespace Plugin.FilePicker.Abstractions
{
    public class FileData
    {
        private readonly string filePath;

        public FileData(string filePath)
            => this.filePath = filePath;

        public Stream GetStream() => File.OpenRead(filePath);
    }
}
