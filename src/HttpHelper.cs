using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// Fetches a URL's bytes in the background: http(s) through HttpClient (with an optional proxy),
/// file:// URLs and plain paths from the disk.
/// </summary>
public class HttpHelper
{
    public class AsyncOp
    {
        internal Task<byte[]> task;

        public bool IsCompleted
        {
            get { return task.IsCompleted; }
        }

        public string Error
        {
            get
            {
                // Null both while the task still runs and after it succeeds, so only a finished,
                // faulted fetch gives a message.
                if (!task.IsCompleted || !task.IsFaulted)
                {
                    return null;
                }
                return task.Exception.GetBaseException().Message;
            }
        }

        public byte[] Buffer
        {
            // Null while pending or faulted; once completed, reading Result does not wait.
            get { return task.IsCompleted && !task.IsFaulted ? task.Result : null; }
        }
    }

    private readonly IWebProxy proxy;

    public HttpHelper(IWebProxy proxy)
    {
        this.proxy = proxy;
    }

    public AsyncOp GetResponseBufferAsync(string url)
    {
        AsyncOp op = new AsyncOp();
        if (url.StartsWith("http://") || url.StartsWith("https://"))
        {
            HttpClientHandler handler = new HttpClientHandler();
            if (proxy != null)
            {
                handler.Proxy = proxy;
            }
            HttpClient client = new HttpClient(handler);
            op.task = client.GetByteArrayAsync(url);
        }
        else
        {
            string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
            op.task = Task.Run(() => File.ReadAllBytes(path));
        }
        return op;
    }
}
