/*
 * Uploads a file the user picks to a remote file service in blocks of up to 512 bytes, and lists
 * each block in the list box. The window keeps one service proxy, created in the constructor. Each
 * upload makes its calls in order: OpenFileForWrite, then WriteBlock for each chunk, then
 * CloseFile. A refused block or any exception ends the upload, closes the local stream and the
 * remote file, and shows the error.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Microsoft.Win32;
using System.IO;
namespace Wpf_Client
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        ServiceReference1.FileService service = null;
        public MainWindow()
        {
            InitializeComponent();
            service = new ServiceReference1.FileServiceClient();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == true)
            {
                string inputFilePath = dlg.FileName;
                string fileName = System.IO.Path.GetFileName(inputFilePath);
                // Only the bare file name is sent, not its local directory. If the service
                // declines, nothing is read or sent and no message appears.
                if (service.OpenFileForWrite(fileName))
                {
                    FileStream inputStream = null;
                    int count = 0;
                    int bytesRead = 0;
                    try
                    {
                        inputStream = System.IO.File.Open(inputFilePath, FileMode.Open, FileAccess.Read);
                        int bytesInStream = (int)(inputStream.Length - inputStream.Position);
                        const int chunkSize = 512;
                        while (bytesInStream != 0)
                        {
                            // For example, a 1300-byte file is sent as blocks of 512, 512 and 276
                            // bytes.
                            int numBytesToRead = Math.Min(chunkSize, bytesInStream);
                            System.Byte[] buffer = new System.Byte[numBytesToRead];
                            bytesRead = inputStream.Read(buffer, 0, buffer.Length);
                            string msg = "block #" + (++count).ToString() + " of size " + bytesRead + " bytes";
                            // Inserting at index 0 keeps the newest block at the top of the list.
                            listBox1.Items.Insert(0, msg);
                            if (!service.WriteBlock(buffer))
                                throw new IOException("The service refused block #" + count + ".");
                            bytesInStream = (int)(inputStream.Length - inputStream.Position);
                        }

                        inputStream.Close();
                        service.CloseFile();
                    }
                    catch (Exception ex)
                    {
                        if (inputStream != null)
                            inputStream.Close();
                        // CloseFile is tried even after a failure so the remote file is not left
                        // open. Its own exception is swallowed so the first error is still
                        // reported.
                        try
                        {
                            service.CloseFile();
                        }
                        catch (Exception)
                        {
                            // The service itself has failed, so the remote file can't be closed either.
                        }
                        MessageBox.Show("Sending " + fileName + " failed: " + ex.Message);
                        return;
                    }
                }
            }
        }
    }
}
