using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace TheChefDay.Tests
{
    // HTTP tests against the site that start.sh serves; each run uses new names.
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
        public void ContactFormGoesBackToIndex()
        {
            Assert.Equal("/", Redirect(Post("Home/Contact", "Name", "Guest", "Email", "guest@x.test", "txtmsg", "Hello " + run)));
        }
    }
}
