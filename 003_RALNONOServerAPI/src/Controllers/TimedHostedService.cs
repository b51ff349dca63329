/*
 * Runs a background timer that periodically counts recent journal activity and controllers that
 * are not connected, then broadcasts the totals to every SignalR client of the events hub. The
 * constructor reads the two intervals from configuration, StartAsync starts the timer, each tick
 * runs DoWork, and StopAsync halts further ticks. Database contexts are created in a fresh scope
 * on each tick, so no context outlives one tick.
 */
using RALNONO.Server.API.Controllers;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.Journal;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    public class TimedHostedService : IHostedService, IDisposable
    {
        private readonly ILogger<TimedHostedService> _logger;
        private Timer _timer;
        private IHubContext<EventsHub> _eventHub;
        private int _eventsIntervalByMin;
        private int _pushEventsIntervalBySec;
        private IServiceScopeFactory _services;

        public TimedHostedService(ILogger<TimedHostedService> logger, IHubContext<EventsHub> eventHub, IServiceScopeFactory serviceScopeFactory, IConfiguration configuration)
        {
            _logger = logger;
            _eventHub = eventHub;
            _services = serviceScopeFactory;
            
            // A missing or non-numeric setting falls back to a default: 60 minutes for the
            // counting window and 20 seconds for the push period.
            if (!int.TryParse(configuration["timerData:eventsIntervalByMin"], out _eventsIntervalByMin))
            {
                _eventsIntervalByMin = 60;
            }
            if (!int.TryParse(configuration["timerData:pushEventsIntervalBySec"], out _pushEventsIntervalBySec))
            {
                _pushEventsIntervalBySec = 20;
            }
        }
        
        public Task StartAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Timed Hosted Service running.");

            // The first tick fires at once and later ticks follow every push period, so with the
            // defaults clients get a status update every 20 seconds.
            _timer = new Timer(DoWork, null, TimeSpan.Zero,
                TimeSpan.FromSeconds(_pushEventsIntervalBySec));

            return Task.CompletedTask;
        }

        private async void DoWork(object state)
        {
            try
            {
                // This is the start of the counting window; for example, at 10:00 with a 60-minute
                // window only events after 09:00 are counted.
                DateTime fromEvents = DateTime.Now - TimeSpan.FromMinutes(_eventsIntervalByMin);
            
                API_StatusUpdate data;
                // The scope only supplies the context options; both contexts are built directly
                // here and disposed before the broadcast is sent.
                using (var scope = _services.CreateScope())
                using ( Am8JournalApiDbContext journal = new Am8JournalApiDbContext(scope.ServiceProvider.GetRequiredService<DbContextOptions<Am8JournalApiDbContext>>()) )
                using (Am8ApiDbContext db = new Am8ApiDbContext(scope.ServiceProvider.GetRequiredService<DbContextOptions<Am8ApiDbContext>>()))
                {
                    int lastAccessEvents = await journal.AccessEventsLogs.CountAsync(s => s.DateTime > fromEvents);
                    int lastAlarms = await journal.AlarmEventsLogs.CountAsync(s => s.DateTime > fromEvents);
                    // Counts controllers whose IsConnected flag is false and whose Status, read as
                    // an integer, equals 1.
                    var disconnectedController = await db.API_Controllers.CountAsync(s => s.IsConnected == false && (int)s.Status == 1);
                
                    data = new API_StatusUpdate()
                     { 
                         DateTime = DateTime.Now, 
                         LastAccessEvents = lastAccessEvents, 
                         LastAlarms = lastAlarms , 
                         Interval = _eventsIntervalByMin,
                         DisconnectedControllers = disconnectedController
                     };
                }
                // Clients receive the snapshot under the method name StatusUpdate, and its
                // Interval field tells them how many minutes the counts cover.
                await _eventHub.Clients.All.SendAsync("StatusUpdate", data);
            }
            catch (Exception e)
            {
                // DoWork is async void, so no caller could observe an exception; any failure in
                // counting or sending is logged here and the timer keeps firing. The information
                // line below is written either way.
                _logger.LogError(e,"Failed to do work");
            }
            _logger.LogInformation("Timed Hosted Service is working.");

        }

        public Task StopAsync(CancellationToken stoppingToken)
        {
            _logger.LogInformation("Timed Hosted Service is stopping.");

            // Stops future ticks without releasing the timer; Dispose releases it afterwards.
            _timer?.Change(Timeout.Infinite, 0);

            return Task.CompletedTask;
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
