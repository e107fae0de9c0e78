/*
 * Registers MVC and the database context, then builds the request pipeline. The context's provider
 * is chosen by environment when its options are built: SQLite with a replacement migrations SQL
 * generator in Development, SQL Server otherwise, both on the Kafedra02Context connection string.
 * The order of the pipeline matters: exception handling comes first so it wraps everything after
 * it, static files answer before routing, and the default route sends the root URL to the
 * Disziplinas list.
 */
using Kafedra02.Data;
using Kafedra02.Stubs;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using System.IO;

namespace Kafedra02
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
            services.AddControllersWithViews();

            // SQL Server is the product's database; in Development SQLite stands in for it.
            services.AddDbContext<Kafedra02Context>((provider, options) =>
            {
                var connection = Configuration.GetConnectionString("Kafedra02Context");
                if (provider.GetRequiredService<IWebHostEnvironment>().IsDevelopment())
                    options.UseSqlite(connection)
                        .ReplaceService<IMigrationsSqlGenerator, SqliteClrTypeMigrationsSqlGenerator>();
                else
                    options.UseSqlServer(connection);
            });
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
                app.UseDeveloperExceptionPage();
            else
                app.UseExceptionHandler("/Home/Error");

            app.UseStaticFiles();
            // The client scripts come from npm; node_modules is served as ~/lib.
            var scripts = Path.Combine(env.ContentRootPath, "node_modules");
            // The folder is optional; when it is absent the extra static-file middleware is not
            // added and /lib requests go on to routing.
            if (Directory.Exists(scripts))
                app.UseStaticFiles(new StaticFileOptions
                {
                    FileProvider = new PhysicalFileProvider(scripts),
                    RequestPath = "/lib"
                });

            app.UseRouting();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllerRoute(
                    name: "default",
                    pattern: "{controller=Disziplinas}/{action=Index}/{id?}");
            });
        }
    }
}
