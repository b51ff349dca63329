/*
 * Forwards log4net events over a WCF named pipe to an ILogService endpoint, and provides
 * LogService, a single-instance receiver that hands each event to a delegate. The appender opens
 * its channel lazily and sends events directly when idle. It buffers events while a send is
 * running or the channel is faulted, then replays the buffer after a successful send. A failed
 * send puts its event back in the buffer, and the whole buffer is dropped once it grows past
 * BufferSize.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using log4net;
using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Helpers
{
    public class NamePipeAppender : AppenderSkeleton
    {
        private static readonly ILog _logger = LogManager.GetLogger("NamePipeAppender");
        private static ILogService _logService;
        private bool _faulted;
        
        private DateTime _lastFaileTime;
        private bool _sending;
        private readonly object o = new object();
        private ConcurrentBag<LoggingEvent> _buffer = new ConcurrentBag<LoggingEvent>();

        public NamePipeAppender()
        {
            // Defaults are up to 1000 buffered events and a 60-second retry interval. log4net
            // configuration can set both through these public properties.
            BufferSize = 1000;
            RetryInterval = TimeSpan.FromMinutes(1).TotalSeconds;
        }

        public int BufferSize { get; set; }
        public string PipeName { get; set; }
        public double RetryInterval { get; set; }

        protected override void Append(LoggingEvent loggingEvent)
        {
            // Events from this class's own logger are skipped, so its diagnostic messages cannot
            // loop back through the pipe.
            if (loggingEvent.LoggerName == "NamePipeAppender") return;
            // A new channel is created only when none exists or the old one has faulted, and more
            // than RetryInterval seconds have passed since the last endpoint-not-found failure.
            // _lastFaileTime starts at DateTime.MinValue, so the first event connects at once.
            if ((_logService == null || _faulted) && (DateTime.Now - _lastFaileTime).TotalSeconds > RetryInterval)
            {
                var cf = new ChannelFactory<ILogService>(new NetNamedPipeBinding());
                _logService = cf.CreateChannel(new EndpointAddress("net.pipe://localhost/" + PipeName));
                ((ICommunicationObject)_logService).Faulted += (x, y) => _faulted = true;
                _faulted = false;
            }

            // An event that arrives during a send or while the channel is faulted waits in the
            // buffer until the next successful send.
            if (_sending || _faulted) _buffer.Add(loggingEvent);
            else
            {
                lock (o)
                {
                    _sending = true;
                }
                SendEvent(loggingEvent);
                if (!_faulted)
                {
                    // The buffer is swapped out before the replay, so events that fail again
                    // during replay land in the new buffer rather than in the one being
                    // enumerated.
                    var pending = _buffer;
                    _buffer = new ConcurrentBag<LoggingEvent>();
                    foreach (var logEvent in pending)
                    {
                        SendEvent(logEvent);
                    }
                }
                _sending = false;
            }
        }

        private void SendEvent(LoggingEvent loggingEvent)
        {
            try
            {
                var message = loggingEvent.RenderedMessage;
                _logService.Log(PipeName, loggingEvent);
            }
            catch (EndpointNotFoundException)
            {
                _buffer.Add(loggingEvent);
                // Only endpoint-not-found failures reset the retry timer. Other communication
                // errors buffer the event without delaying reconnection.
                _lastFaileTime = DateTime.Now;

                if (ConfigurationManager.AppSettings["log4net.Internal.Debug"] == "true")
                {
                    _logger.Debug("LOG ERROR, name pipe not found at:" + PipeName);
                }

                // An overflow discards every buffered event, not only the oldest ones.
                if (_buffer.Count() > BufferSize)
                {
                    _buffer = new ConcurrentBag<LoggingEvent>();
                }
            }
            catch (CommunicationException ex)
            {
                _buffer.Add(loggingEvent);

                if (ConfigurationManager.AppSettings["log4net.Internal.Debug"] == "true")
                {
                    _logger.Debug("Error send log throw name pipe." + PipeName, ex);
                }

                if (_buffer.Count() > BufferSize)
                {
                    _buffer = new ConcurrentBag<LoggingEvent>();
                }
            }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class LogService : ILogService
    {
        public Action<string, LoggingEvent> Logger { get; set; }

        /// <summary>
        /// Logger must be assigned before the first call, because it is invoked without a null
        /// check.
        /// </summary>
        public void Log(string loggerName, LoggingEvent loggingEvent)
        {
            Logger(loggerName, loggingEvent);
        }
    }
}
