/*
 * Sets up the API host's services and request pipeline. The host calls ConfigureServices first,
 * which registers two PostgreSQL database contexts, services that read the database directly,
 * bridge repositories behind the interfaces, Basic authentication, controllers with Newtonsoft
 * JSON, OData, SignalR and a background service. Configure then orders the middleware as routing,
 * then authentication and authorization, then endpoints for controllers, an OData route under api
 * and the events hub.
 */
using RALNONO.Server.API.Controllers;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Control;
using RALNONO.Server.API.Interface.Services;
using RALNONO.Server.API.Middleware;
using RALNONO.Server.API.Services;
using Microsoft.AspNet.OData.Extensions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace RALNONO.Server.API
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            // Each context reads its own connection string name, and AddDbContext's default
            // lifetime makes it scoped per request.
            services.AddDbContext<Am8ApiDbContext>(options => options.UseNpgsql(Configuration.GetConnectionString("Am8ApiDbContext")));
            services.AddDbContext<Am8JournalApiDbContext>(options => options.UseNpgsql(Configuration.GetConnectionString("Am8JournalApiDbContext")));
            services.AddHttpContextAccessor();

            // AuthenticationService and OptionsRepository query Am8ApiDbContext directly instead
            // of going through the Bridge.
            services.AddScoped<ITokenService, TokenService>();
            services.AddScoped<IAuthenticationService, AuthenticationService>();
            services.AddScoped<IOptionsRepository, OptionsRepository>();

            // Writes and commands go through the Bridge to the RALNONO server at baseServerUrl.
            services.AddScoped<IAlarmStateRepository, Bridge.Input.AlarmStateBridgeRepository>();
            services.AddScoped<IAlarmZonesRepository, Bridge.AlarmZone.AlarmZonesBridgeRepository>();
            // One scoped CardholdersBridgeRepository serves the three interfaces below, so within
            // a request they share a single instance and its state.
            services.AddScoped<Bridge.Cardholders.CardholdersBridgeRepository>();
            services.AddScoped<ICardholdersRepository>(s => s.GetRequiredService<Bridge.Cardholders.CardholdersBridgeRepository>());
            services.AddScoped<ICardholderPersonalDetailsRepository>(s => s.GetRequiredService<Bridge.Cardholders.CardholdersBridgeRepository>());
            services.AddScoped<ICardholderCustomizedFieldRepository>(s => s.GetRequiredService<Bridge.Cardholders.CardholdersBridgeRepository>());
            services.AddScoped<ICardsRepository, Bridge.Cards.CardsBridgeRepository>();
            services.AddScoped<IControllerRepository, Bridge.Controllers.ControllerBridgeRepository>();
            services.AddScoped<ICustomizedFieldsRepository, Bridge.CustomizedField.CustomizedFieldsBridgeRepository>();
            services.AddScoped<IDiagnosticRepository, Bridge.Diagnostic.DiagnosticBridgeRepository>();
            services.AddScoped<IDiagnosticScreenRepository, Bridge.DiagnosticScreen.DiagnosticScreenBridgeRepository>();
            services.AddScoped<IInputRepository, Bridge.InputBridgeRepository>();
            services.AddScoped<ILicenseRepository, Bridge.License.LicenseBridgeRepository>();
            services.AddScoped<IManualEventRepository, Bridge.ManualEvent.ManualEventBridgeRepository>();
            services.AddScoped<IScheduledAdditionalReadersRepository, Bridge.ScheduledAdditionalReadrs.ScheduledAdditionalReadersBridgeRepository>();
            services.AddScoped<IScheduledMagRepository, Bridge.ScheduledMags.ScheduledMagsBridgeRepository>();
            services.AddScoped<ISiteRepository, Bridge.Site.SiteBridgeRepository>();
            services.AddScoped<ISoftwareRepository, Bridge.SoftwareWebService.SoftwareBridgeRepository>();

            // The default scheme is named Basic; its handler comes from AddCustomAuth and runs on
            // each request through UseAuthentication.
            services.AddAuthentication("Basic").AddCustomAuth(options => { });
            services.AddAuthorization();
            // Newtonsoft JSON replaces System.Text.Json for controller input and output.
            services.AddControllers().AddNewtonsoftJson();
            services.AddOData();
            services.AddSignalR();
            // Starts with the host and keeps running in the background until shutdown.
            services.AddHostedService<TimedHostedService>();
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // Routing must come before authentication and authorization so they can see the
            // selected endpoint's metadata, and authentication must precede authorization so the
            // user is known.
            app.UseRouting();
            app.UseAuthentication();
            app.UseAuthorization();
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
                // Lets OData query options work on the non-OData controller routes mapped above.
                endpoints.EnableDependencyInjection();
                // Route name odata with prefix api; the EDM model is built once here from the root
                // service provider.
                endpoints.MapODataRoute("odata", "api", new OdataModelBuilder().GetEdmModel(app.ApplicationServices));
                // Needs the AddSignalR registration from ConfigureServices.
                endpoints.MapHub<EventsHub>("/eventsHub");
            });
        }
    }
}
