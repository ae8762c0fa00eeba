// Stand-in for the FileService server, which is not part of this project: it saves what the
// client sends into the folder named by its first argument, at the address in src/App.config.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Wpf_Client.ServiceReference1;
namespace FileServiceHost
{
    /// <summary>
    /// One upload at a time, as the window sends: a single instance holds the open file.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Program : FileService
    {
        readonly string folder;
        FileStream file = null;
        public Program(string folder)
        {
            this.folder = folder;
        }

        public bool PutFile(string name, string contents)
        {
            File.WriteAllText(Path.Combine(folder, name), contents);
            return true;
        }

        public bool OpenFileForWrite(string name)
        {
            CloseFile();
            try
            {
                file = File.Create(Path.Combine(folder, name));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool WriteBlock(byte[] block)
        {
            if (file == null)
                return false;
            file.Write(block, 0, block.Length);
            return true;
        }

        public bool CloseFile()
        {
            if (file == null)
                return false;
            file.Close();
            file = null;
            return true;
        }

        static void Main(string[] args)
        {
            Directory.CreateDirectory(args[0]);
            Uri address = new ChannelFactory<FileService>("*").Endpoint.Address.Uri;
            ServiceHost host = new ServiceHost(new Program(args[0]));
            host.AddServiceEndpoint(typeof(FileService), new BasicHttpBinding(), address);
            host.Open();
            Console.WriteLine("FileService listening at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
