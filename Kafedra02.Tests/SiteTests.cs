/*
 * Runs the web application in memory through WebApplicationFactory and checks it end to end: the
 * migrated schema, the create form and the list page, refusal of a post without an antiforgery
 * token, and the error page outside Development. Each Development test gets its own host and its
 * own SQLite file from Development(), so no test sees another's rows. The form test fetches the
 * form before posting because the token it scrapes is only accepted together with the antiforgery
 * cookie that the same client stored on that GET.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Kafedra02.Data;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Kafedra02.Tests
{
    public class SiteTests
    {
        // The real host in Development, on a new SQLite file with the InitialCreate migration applied.
        private static WebApplicationFactory<Program> Development()
        {
            // A fresh GUID-named file on each call keeps every test's database separate.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // The in-memory entry replaces the connection string from the app's own configuration,
            // so the host opens the temporary file.
            var site = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
                .UseEnvironment("Development")
                .ConfigureAppConfiguration((_, config) => config.AddInMemoryCollection(
                    new Dictionary<string, string> { ["ConnectionStrings:Kafedra02Context"] = "Data Source=" + file })));
            // Migrate runs in a throwaway scope before the factory is returned, so every test
            // starts on the full schema, while the site itself stays alive for the caller to
            // dispose.
            using var scope = site.Services.CreateScope();
            scope.ServiceProvider.GetRequiredService<Kafedra02Context>().Database.Migrate();
            return site;
        }

        [Fact]
        public void MigrationCreatesTheSelfReferencingSchema()
        {
            using var site = Development();
            // Saving and reading in separate scopes makes the second context load from the file
            // instead of handing back the entities the first one already tracks.
            using (var scope = site.Services.CreateScope())
            {
                var context = scope.ServiceProvider.GetRequiredService<Kafedra02Context>();
                Assert.Contains("20210405093132_InitialCreate", context.Database.GetAppliedMigrations());
                context.Add(new Disziplina { Nazvanie = "Parent", Disziplinas = new List<Disziplina> { new Disziplina { Nazvanie = "Child" } } });
                context.SaveChanges();
            }
            using (var scope = site.Services.CreateScope())
            {
                var context = scope.ServiceProvider.GetRequiredService<Kafedra02Context>();
                var parent = context.Disziplina.Include(d => d.Disziplinas).Single(d => d.Nazvanie == "Parent");
                Assert.Equal("Child", Assert.Single(parent.Disziplinas).Nazvanie);
                // The child's link to its parent is the shadow property DisziplinaID1, which is
                // not on the class, so it is read through the change tracker and must equal the
                // parent's key.
                Assert.Equal(parent.DisziplinaID, context.Entry(parent.Disziplinas.Single()).Property<int?>("DisziplinaID1").CurrentValue);
            }
        }

        [Fact]
        public async Task CreateFormSavesAndTheListShowsWhatWasSaved()
        {
            using var site = Development();
            // Redirects are not followed, so the test can assert the 302 from a successful post
            // and its Location.
            var client = site.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
            // Decoding turns the entity-encoded Cyrillic back into characters so the plain strings
            // below can match.
            var form = WebUtility.HtmlDecode(await client.GetStringAsync("/Disziplinas/Create"));
            Assert.Contains("Название дисциплины", form);
            Assert.Contains("Направление- Бакалавр или Магистр или Аспирант", form);
            Assert.Contains("/lib/jquery-validation-unobtrusive/dist/jquery.validate.unobtrusive.min.js", form);
            // Groups[1] is the hidden token's value; without that field it would be empty and the
            // posts would fail with 400.
            var token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;

            var fields = new[] { "Nazvanie", "ZachetEdin", "KursRabota", "KontRabota", "FormaOzenki", "ObrzavProgramma",
                "DDopPole01", "DDopPole02", "DDopPole03", "DDopPole04", "DDopPole05" };
            // The second pass posts every field empty and must still redirect, so none of these
            // fields may be required.
            foreach (var filled in new[] { true, false })
            {
                var values = fields.ToDictionary(f => f, f => filled ? "Значение " + f : "");
                values["__RequestVerificationToken"] = token;
                var posted = await client.PostAsync("/Disziplinas/Create", new FormUrlEncodedContent(values));
                Assert.Equal(HttpStatusCode.Redirect, posted.StatusCode);
                // Disziplinas/Index is the default controller and action, so the generated
                // redirect URL is just "/".
                Assert.Equal("/", posted.Headers.Location.OriginalString);
            }

            var list = WebUtility.HtmlDecode(await client.GetStringAsync("/"));
            Assert.All(fields, f => Assert.Contains("<td>Значение " + f + "</td>", list));
            // Three rows: the table's header row plus the two saved records, the empty one
            // included.
            Assert.Equal(3, Regex.Matches(list, "<tr>").Count);
        }

        [Fact]
        public async Task CreateRefusesAPostWithoutTheAntiforgeryToken()
        {
            using var site = Development();
            // A fresh client posts with neither token nor cookie, which ValidateAntiForgeryToken
            // rejects before the action runs.
            var posted = await site.CreateClient().PostAsync("/Disziplinas/Create",
                new FormUrlEncodedContent(new Dictionary<string, string> { ["Nazvanie"] = "Forged" }));
            Assert.Equal(HttpStatusCode.BadRequest, posted.StatusCode);
            Assert.DoesNotContain("Forged", await site.CreateClient().GetStringAsync("/"));
        }

        [Fact]
        public async Task AFailedRequestOutsideDevelopmentShowsTheErrorPageWithItsRequestId()
        {
            // The shipped appsettings.json names LocalDB, which cannot be opened on this machine.
            using var site = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.UseEnvironment("Production"));
            // Outside Development the SQL Server provider is used, the query fails, and the
            // exception handler re-executes /Home/Error while keeping the 500 status.
            var response = await site.CreateClient().GetAsync("/Disziplinas");
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            var page = await response.Content.ReadAsStringAsync();
            Assert.Contains("An error occurred while processing your request.", page);
            // The pattern only requires the Request ID from HomeController.Error to be non-empty.
            Assert.Matches("<strong>Request ID:</strong> <code>[^<]+</code>", page);
        }
    }
}
