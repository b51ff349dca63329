// Stand-in for Microsoft.Owin.Hosting.WebApp: hosts a startup class's Web API on an HttpListener.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Owin;

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        /// <summary>
        /// Creates TStartup, calls its Configuration(IAppBuilder) and serves the Web API it set up
        /// at url until the returned object is disposed.
        /// </summary>
        public static IDisposable Start<TStartup>(string url)
        {
            var builder = new AppBuilder();
            var startup = Activator.CreateInstance<TStartup>();
            var configure = typeof(TStartup).GetMethod("Configuration", new[] { typeof(IAppBuilder) });
            configure.Invoke(startup, new object[] { builder });

            // Only the Web API configuration that UseWebApi stored is served here, unlike the real
            // WebApp, which runs the whole OWIN middleware pipeline that the startup class builds.
            var host = new ListenerHost(url, builder.WebApiConfiguration ?? new HttpConfiguration());
            host.Start();
            return host;
        }

        private class AppBuilder : IAppBuilder
        {
            public HttpConfiguration WebApiConfiguration { get; set; }
        }

        private sealed class ListenerHost : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly HttpMessageInvoker _invoker;

            public ListenerHost(string url, HttpConfiguration configuration)
            {
                _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
                configuration.EnsureInitialized();
                _invoker = new HttpMessageInvoker(new HttpServer(configuration), true);
            }

            public void Start()
            {
                _listener.Start();
                Task.Run(ListenAsync);
            }

            private async Task ListenAsync()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync().ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    var _ = Task.Run(() => ServeAsync(context));
                }
            }

            private async Task ServeAsync(HttpListenerContext context)
            {
                try
                {
                    var request = new HttpRequestMessage(new HttpMethod(context.Request.HttpMethod), context.Request.Url);
                    if (context.Request.HasEntityBody)
                    {
                        var body = new MemoryStream();
                        await context.Request.InputStream.CopyToAsync(body).ConfigureAwait(false);
                        request.Content = new ByteArrayContent(body.ToArray());
                        if (context.Request.ContentType != null)
                        {
                            request.Content.Headers.TryAddWithoutValidation("Content-Type", context.Request.ContentType);
                        }
                    }

                    foreach (var name in context.Request.Headers.AllKeys)
                    {
                        request.Headers.TryAddWithoutValidation(name, context.Request.Headers.GetValues(name));
                    }

                    using (var response = await _invoker.SendAsync(request, CancellationToken.None).ConfigureAwait(false))
                    {
                        // Only the status code, Content-Type and body go back to the client in
                        // this stub; the response's other headers are dropped, unlike the real
                        // OWIN host, which passes them through.
                        context.Response.StatusCode = (int)response.StatusCode;
                        if (response.Content != null)
                        {
                            var content = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                            if (response.Content.Headers.ContentType != null)
                            {
                                context.Response.ContentType = response.Content.Headers.ContentType.ToString();
                            }

                            await context.Response.OutputStream.WriteAsync(content, 0, content.Length).ConfigureAwait(false);
                        }
                    }
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                _listener.Close();
                _invoker.Dispose();
            }
        }
    }
}
