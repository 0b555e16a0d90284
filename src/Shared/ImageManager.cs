/*
 * Caches images as files in the personal documents folder, named by file name. A load first checks
 * for the file and, if it is there, raises LoadCompleted at once with its bytes. Otherwise it
 * downloads with WebClient, writes the file and raises LoadCompleted from the completion callback.
 * The file name, not the URL, is the cache key, and a cached file is served without a new
 * download.
 */
using System;
using System.Net;

using Android.App;

using Refractored.Controls;
using System.IO;


namespace sohAPPy.Shared
{
    /// <summary>
    /// Image manager easily manages image caching
    /// </summary>
    public class ImageManager
    {
        private char[] pathSeparatorChars = new char[] { '/', ':' };
        /// <summary>
        /// Invoked directly with the file name as sender, so it must be assigned before any load;
        /// it receives null bytes when a download fails.
        /// </summary>
        public EventHandler<byte[]> LoadCompleted;

        public ImageManager()
        {
        }

        public void LoadRemoteAsync(string fileName, string url)
        {
            var path = GetFullPath(fileName);
            if(File.Exists(path)) {
                var bytes = File.ReadAllBytes(path);
                LoadCompleted(fileName, bytes);
            } else {
                DownloadImage(fileName, path, url);
            }
        }

        public void LoadOriginalImageAsync(string fileUrl)
        {
            var fileName = Path.GetFileName(fileUrl);
            var path = GetFullPath(fileName);

            if (File.Exists(path))
            {
                var bytes = File.ReadAllBytes(path);
                LoadCompleted(fileName, bytes);
            }
            else
            {
				DownloadImage(fileName, path, fileUrl);
            }
        }

        public void WriteImageToFile(string fileName, byte[] bytes)
        {
            // Writing under the same path makes later loads of this name hit the cache.
            File.WriteAllBytes(GetFullPath(fileName), bytes);
        }

        private void DownloadImage(string fileName, string localPath, string url)
        {
            var client = new WebClient();
            client.DownloadDataCompleted += (sender, e) =>
                {
                    try
                    {
                        // e.Result throws when the download failed, so it is read only without
                        // an error.
                        var bytes = e.Error == null ? e.Result : null;
                        if (bytes == null)
                        {
                            if (e.Error != null)
                            {
                                System.Console.WriteLine("Image Download Failed: " + e.Error.ToString());
                            }
                            LoadCompleted(fileName, bytes);
                            return;
                        }
                        // If writing the file throws, the catch below only prints the message and
                        // LoadCompleted is not raised.
                        System.IO.File.WriteAllBytes(localPath, bytes);
                        LoadCompleted(fileName, bytes);
                    }
                    catch(Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }
                };
            System.Console.WriteLine(url);
            client.DownloadDataAsync(new Uri(url));
        }

        private string GetFileName(string url)
        {
            // For "cdn:img/x.jpg" the last '/' wins and "x.jpg" is returned; with no separator the
            // whole string comes back.
            var position = url.LastIndexOfAny(pathSeparatorChars);
            if (position < 0)
            {
                return url;
            } 
            return url.Substring(position + 1);
        }

        private string GetFullPath(string fileName)
        {
            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), fileName);
        }
    }
}
