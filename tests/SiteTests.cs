using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

namespace TheChefDay.Tests
{
    public class SiteTests
    {
        readonly string run = Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
        { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        string Get(string path)
        {
            var response = client.GetAsync(path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        // Posts name, value, ...; "file" sends a photo.
        HttpResponseMessage Post(string path, params string[] fields)
        {
            var form = new MultipartFormDataContent();
            for (int i = 0; i < fields.Length; i += 2)
                if (fields[i] == "file") form.Add(new ByteArrayContent(new byte[] { 1, 2, 3 }), "file", fields[i + 1]);
                else form.Add(new StringContent(fields[i + 1]), fields[i]);
            return client.PostAsync(path, form).Result;
        }

        string Redirect(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            return response.Headers.Location.ToString();
        }

        // The id in the first link after the text.
        static string Id(string page, string text) =>
            Regex.Match(page, Regex.Escape(text) + @"\s*<a href=""/\w+/\w+/(\d+)").Groups[1].Value;

        // Posts with the list page's anti-forgery token.
        string Delete(string path, string list) =>
            Redirect(Post(path, "__RequestVerificationToken", Regex.Match(list, "value=\"([^\"]+)").Groups[1].Value));

        void LogInAsAdmin() =>
            Assert.Equal("/Admin", Redirect(Post("Account/Login", "Email", "admin@thechefday.local", "Password", "ChefDay-Admin1")));

        [Fact]
        public void PublicPagesAnswerWithTheirContent()
        {
            Assert.Contains("Account/Register", Get(""));
            Assert.Contains("Your application description page.", Get("Home/About"));
            Assert.Contains("<h2>Cuisines", Get("Home/Cuisines"));
            Assert.Contains("<h2>Chefs", Get("Home/Chefs"));
            Assert.Contains("name=\"txtmsg\"", Get("Home/Contact"));
        }

        [Fact]
        public void ContactMessageGoesToTheAdminsList()
        {
            Assert.Equal("/", Redirect(Post("Home/Contact", "Name", "Guest", "Email", "guest@x.test", "txtmsg", "Hello " + run)));
            LogInAsAdmin();
            string list = Get("Admin/ContactList"), id = Id(list, "Hello " + run);
            Assert.Contains("guest@x.test", Get("Admin/ContactDetail/" + id));
            Assert.Equal("/Admin/ContactList", Delete("Admin/DeleteContact/" + id, list));
            Assert.DoesNotContain("Hello " + run, Get("Admin/ContactList"));
        }

        [Fact]
        public void ChefSignsUpLogsInAndEditsTheProfile()
        {
            string email = run + "@chef.test";
            Assert.Equal("/Account/Login", Redirect(Post("Account/Register", "Name", "Chef " + run, "Email", email, "Password", "Secret1")));
            Post("Account/Register", "Name", "Twin " + run, "Email", email, "Password", "Other1");
            Assert.Contains("Wrong e-mail or password.", Post("Account/Login", "Email", email, "Password", "SECRET1").Content.ReadAsStringAsync().Result);
            Assert.Equal("/Chef/ChefProfile", Redirect(Post("Account/Login", "Email", email, "Password", "Secret1")));
            Assert.Contains("/Account/Login", Redirect(client.GetAsync("Admin/ChefList").Result));
            string id = Regex.Match(Get("Chef/ChefProfile"), @"EditChefDetail/(\d+)").Groups[1].Value;
            using var db = new MySqlConnection("server=127.0.0.1;database=thechefday;uid=thechefday;pwd=thechefday");
            db.Open();
            var insert = new MySqlCommand("INSERT INTO Reviews VALUES (0, @id, 'Old review', NOW() - INTERVAL 1 DAY), (0, @id, 'New review', NOW());" +
                "INSERT INTO Bookings VALUES (0, @id, NOW())", db);
            insert.Parameters.AddWithValue("@id", id);
            insert.ExecuteNonQuery();
            string profile = Get("Chef/ChefProfile");
            Assert.Contains("Chef " + run, profile);
            Assert.True(profile.IndexOf("New review") < profile.IndexOf("Old review"));
            Assert.Matches("Booking \\d+ on", profile);
            Assert.Equal("/Chef/ChefProfile", Redirect(Post("Chef/EditChefDetail/" + id, "ChefID", id, "Name", "Renamed " + run, "file", "me.png")));
            profile = Get("Chef/ChefProfile");
            Assert.Contains("Renamed " + run, profile);
            Get(Regex.Match(profile, @"Images/[\w-]+\.png").Value);
            Post("Account/Login", "Email", email, "Password", "Other1");
            Assert.Contains("Twin " + run, Get("Chef/ChefProfile"));
        }

        [Fact]
        public void AdminManagesChefs()
        {
            LogInAsAdmin();
            Assert.Equal("/Admin/ChefList", Redirect(Post("Admin/AddChef", "Name", "Added " + run, "file", run + ".png")));
            string list = Get("Admin/ChefList"), id = Id(list, "Added " + run);
            Assert.Contains("ChefDetail/" + id + "\">Added " + run, Get("Home/Chefs"));
            Get(Regex.Match(Get("Home/ChefDetail/" + id), @"Images/[\w-]+\.png").Value);
            Redirect(Post("Admin/EditChef/" + id, "CuisineSpecialty", "Cajun", "file", "menu.txt"));
            Post("Chef/EditChefDetail/" + id, "ChefID", id, "Name", "Taken");
            string detail = Get("Admin/ChefDetail/" + id);
            Assert.Contains("Cajun", detail);
            Assert.DoesNotContain(".txt", detail);
            Assert.DoesNotContain("Taken", detail);
            Assert.Equal(HttpStatusCode.NotFound, client.GetAsync("Admin/DeleteChef/" + id).Result.StatusCode);
            Delete("Admin/DeleteChef/" + id, list);
            Assert.DoesNotContain("Added " + run, Get("Admin/ChefList"));
        }

        [Fact]
        public void PagesBehindLogInSendVisitorsToLogIn()
        {
            foreach (string page in new[] { "Admin/Index", "Chef/ChefProfile", "Chef/EditChefDetail/1" })
                Assert.Contains("/account/login", Redirect(client.GetAsync(page).Result).ToLower());
        }
    }
}
