/*
 * Starts the site by running start.sh under bash and waits until the script prints the page
 * address. It then uses the rating control over HTTP: it loads page 1 and posts star clicks by
 * sending back the page's hidden fields together with an image-button click. It checks the average
 * shown after each click, that a fresh load of page 1 still shows it, and that page 2 keeps its
 * own average. The site process is killed in the finally block, whether the checks pass or fail.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace EPiServer.Samples
{
    public class SiteTests
    {
        private const string PageUrl = "http://127.0.0.1:8080/Default.aspx?id=";
        private readonly WebClient _client = new WebClient();

        [Fact]
        public void ClickedStarsChangeTheAverageThatThePageKeeps()
        {
            // The base directory is the test output folder, so start.sh is looked for four folders
            // above it.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../start.sh");
            Process site = Process.Start(new ProcessStartInfo("bash", script) { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Reads standard output line by line until a line shows the page address; if the
                // output ends first, ReadLine gives null and the test fails with an exception.
                while (!site.StandardOutput.ReadLine().StartsWith(PageUrl))
                {
                }
                string page = _client.DownloadString(PageUrl + "1");
                Assert.Contains("Rate this page", page);
                Assert.Contains("Average rating is 0", page);

                page = ClickStar(page, 4);
                Assert.Contains("Average rating is 4", page);
                // Ratings 4 and 2 give a total of 6 over 2 ratings, so the average is 3.
                Assert.Contains("Average rating is 3", ClickStar(page, 2));

                // A plain GET carries none of the posted fields, so this shows that the average is
                // stored with the page.
                Assert.Contains("Average rating is 3", _client.DownloadString(PageUrl + "1"));
                Assert.Contains("Average rating is 0", _client.DownloadString(PageUrl + "2"));
            }
            finally
            {
                Process.Start("kill", site.Id.ToString()).WaitForExit();
                site.WaitForExit();
            }
        }

        private string ClickStar(string page, int star)
        {
            NameValueCollection form = new NameValueCollection();
            // Copies every hidden input whose attributes come in the order type, name, id, value,
            // so that the postback carries the page's hidden fields back.
            foreach (Match field in Regex.Matches(page, "type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                form.Add(field.Groups[1].Value, field.Groups[2].Value);
            // An image button posts its name with .x and .y click coordinates. If no button
            // matches, the name is empty and only ".x" and ".y" are sent.
            string button = Regex.Match(page, "name=\"(\\S+StarImage" + star + ")\"").Groups[1].Value;
            form.Add(button + ".x", "1");
            form.Add(button + ".y", "1");
            return Encoding.UTF8.GetString(_client.UploadValues(PageUrl + "1", form));
        }
    }
}
