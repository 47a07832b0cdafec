/*
 * Uploads the bytes of a local file to the Google Docs document feed with an HTTP POST.
 * UploadGoogleDocument builds the request with credentials and the GData-Version 3.0 header. It
 * copies the file into the request stream through WriteInputStreamToRequest and only then asks for
 * the response. Any exception is shown in a message box.
 */
using System;
using System.Net;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace LotusToCloud
{
    class GoogleDocMigaration
    {
        public void UploadGoogleDocument()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create ("https://docs.google.com/feeds/default/private/full");
                // The timeout is in milliseconds: 170,000,000 ms is about 47 hours.
                request.Timeout = 170000000;
                
                request.Credentials = new NetworkCredential("migration.user@mail.example", "YOUR_PASSWORD", "mail.example");
                request.KeepAlive = false;
                request.Method = "POST";
                request.Headers.Add("GData-Version", "3.0");
                
                FileStream inputFile = new FileStream("E:\\url.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                request.ContentLength = inputFile.Length;
                request.SendChunked = true;
                Stream stream = request.GetRequestStream();
                // The whole body must be written before GetResponse, which completes sending the
                // request.
                WriteInputStreamToRequest(inputFile, stream);


                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                stream.Close();
                inputFile.Close();
                if (response == null)
                    MessageBox.Show("No response");
                    StreamReader sreader = new StreamReader(response.GetResponseStream());
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected void WriteInputStreamToRequest(Stream input,Stream output)
        {
            BinaryWriter writer = new BinaryWriter(output);
            byte[] data = new byte[4096];
            int bytesRead;
            // Read returns 0 only at end of stream. A 10,000-byte file is copied as 4096, 4096 and
            // 1808 bytes, with only bytesRead bytes written each time.
            while ((bytesRead = input.Read(data, 0, 4096)) > 0)
            {
                writer.Write(data, 0, bytesRead);
            }
            // Flush pushes out the buffered bytes. The output stream is left open for the caller
            // to close.
            writer.Flush();

        }
    }
}
