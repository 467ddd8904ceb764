// Stand-in for the program's download hosts (Define.COSFIM_URL http://cosfim.example and
// http://update.example): a plain HTTP file server on this machine. The program's WebClient reaches
// it as a proxy (http_proxy), so a request carries the whole address; only its path is used.
// A missing "X.zip" is made from the folder "X" beside it when there is one.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;

static class FileServer
{
    /// <summary>
    /// FileServer.exe 포트 폴더: 폴더 아래의 파일을 요청 경로대로 내준다.
    /// </summary>
    static void Main(string[] args)
    {
        string root = Path.GetFullPath(args[1]);
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://*:" + args[0] + "/");
        listener.Start();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            string file = Path.GetFullPath(Path.Combine(root, path));
            string folder = Path.ChangeExtension(file, null);
            bool made = false;
            if (!File.Exists(file) && Path.GetExtension(file).ToLowerInvariant() == ".zip" && Directory.Exists(folder))
            {
                file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
                ZipFile.CreateFromDirectory(folder, file);
                made = true;
            }
            // 폴더 밖을 가리키는 경로는 내주지 않는다.
            bool found = File.Exists(file) && (made || file.StartsWith(root + Path.DirectorySeparatorChar));
            Console.WriteLine("{0} {1} {2}", context.Request.HttpMethod, context.Request.Url, found ? 200 : 404);
            try
            {
                if (found)
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
                if (made) File.Delete(file);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
