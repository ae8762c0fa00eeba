/*
 * Runs the stub server as a separate mono process that saves into a fresh temporary folder, then
 * calls it through FileServiceClient and checks the saved files on disk. Both tests share one
 * fixture, so the server starts once and its folder is deleted on disposal.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Wpf_Client.ServiceReference1;
using Xunit;
namespace FileServiceTests
{
    /// <summary>
    /// Starts the stand-in server as the README does, saving into a temporary folder.
    /// </summary>
    public class FileServiceHostFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Process host;
        public FileServiceHostFixture()
        {
            // Swaps the test project's output path for the stub's, so both projects must build
            // into matching folder layouts.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "FileServiceTests"), Path.Combine("stubs", "FileServiceHost")), "FileServiceHost.exe");
            host = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the server's listening line, which it prints only after host.Open returns.
            host.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            host.Kill();
            Directory.Delete(Folder, true);
        }
    }

    public class FileServiceTests : IClassFixture<FileServiceHostFixture>
    {
        readonly string folder;
        public FileServiceTests(FileServiceHostFixture host)
        {
            folder = host.Folder;
        }

        [Fact]
        public void SendFileSavesTheBlocksInOrder()
        {
            byte[] sent = new byte[1300];
            new Random(1).NextBytes(sent);
            FileService service = new FileServiceClient();
            Assert.True(service.OpenFileForWrite("sent.bin"));
            // 1300 bytes in 512-byte steps sends blocks of 512, 512 and 276.
            for (int offset = 0; offset < sent.Length; offset += 512)
                Assert.True(service.WriteBlock(sent.Skip(offset).Take(512).ToArray()));
            Assert.True(service.CloseFile());
            Assert.Equal(sent, File.ReadAllBytes(Path.Combine(folder, "sent.bin")));
        }

        [Fact]
        public void PutFileSavesTheContents()
        {
            FileService service = new FileServiceClient();
            Assert.True(service.PutFile("put.txt", "whole file"));
            Assert.Equal("whole file", File.ReadAllText(Path.Combine(folder, "put.txt")));
        }
    }
}
