/*
 * Tests the skin form end to end over HTTP. Host deletes saved settings and logos, runs start.sh
 * on port 18080, and polls Default.aspx until it answers. xUnit shares one Host across the test
 * class, so saved state carries from test to test, and each test saves what it checks first. Load
 * replays a rendered page's form as a multipart post, and Src pulls an image URL out of the HTML
 * so the test can fetch the stored file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace SkinControl.Tests
{
    // The example started by start.sh on a loopback port, with nothing saved.
    public sealed class Host : IDisposable
    {
        /// <summary>
        /// Static so the fixture and the tests use the same base address; its port is handed to
        /// start.sh through PORT.
        /// </summary>
        public static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:18080/") };
        private readonly Process start;

        public Host()
        {
            // Four levels up from the test binaries' folder, where src and start.sh are expected.
            string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
            foreach (string saved in new[] { "src/App_Data", "src/Logos" })
                if (Directory.Exists(Path.Combine(root, saved)))
                    Directory.Delete(Path.Combine(root, saved), true);
            var info = new ProcessStartInfo("bash", Path.Combine(root, "start.sh"));
            info.Environment["PORT"] = Client.BaseAddress.Port.ToString();
            start = Process.Start(info);
            // The sleep sits in the loop's increment, so it runs only after a failed request; a
            // refused connection surfaces as AggregateException from Wait.
            for (int i = 0; i < 120; i++, Thread.Sleep(1000))
                try { Client.GetStringAsync("Default.aspx").Wait(); return; }
                catch (AggregateException) { }
            throw new TimeoutException("the example did not start");
        }

        /// <summary>
        /// Kill(true) ends the whole process tree started by the script, not only bash.
        /// </summary>
        public void Dispose() => start.Kill(true);
    }

    public class SkinSettingsTests : IClassFixture<Host>
    {
        /// <summary>
        /// Stands in as upload content; tests compare the downloaded logo to it byte for byte.
        /// </summary>
        private static readonly byte[] Png = { 137, 80, 78, 71, 13, 10, 26, 10, 1, 2, 3 };

        // GETs Default.aspx, or posts page's form back as a browser does: its inputs with the values given by control ID,
        // the button clicked and the files chosen, named fileName or else after their control.
        private static async Task<string> Load(string page = null, string button = "btnSave",
            Dictionary<string, string> values = null, string fileName = null, params (string Id, byte[] Bytes)[] files)
        {
            if (page == null)
                return await Host.Client.GetStringAsync("Default.aspx");
            var form = new MultipartFormDataContent();
            // Every input is replayed, hidden state fields included, so the server accepts the
            // post as a postback.
            foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
            {
                // A missing attribute yields an empty string, because a failed match has an empty
                // group.
                string Attribute(string name) => WebUtility.HtmlDecode(Regex.Match(input.Value, $" {name}=\"([^\"]*)\"").Groups[1].Value);
                string type = Attribute("type"), name = Attribute("name"), id = name.Split('$').Last();
                // With no matching file, the default tuple has null Bytes and the input falls
                // through to the other branches.
                var file = files.FirstOrDefault(f => f.Id == id);
                if (file.Bytes != null)
                    form.Add(new ByteArrayContent(file.Bytes), name, fileName ?? id + ".png");
                else if (type != "file" && (type != "submit" || id == button))
                    form.Add(new StringContent(values?.GetValueOrDefault(id) ?? Attribute("value")), name);
            }
            return await (await Host.Client.PostAsync("Default.aspx", form)).EnsureSuccessStatusCode().Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Returns an empty string if the tag has no src after its id.
        /// </summary>
        private static string Src(string page, string image) => Regex.Match(page, "id=\"skin_" + image + "\"[^>]* src=\"([^\"]*)\"").Groups[1].Value;

        [Fact]
        public async Task Opening_ShowsEveryCaption()
        {
            string page = await Load();
            // 27 is the 26 lbl captions Page_Load sets plus lblExampleLink; the second check fails
            // on any caption rendered empty.
            Assert.Equal(27, Regex.Matches(page, "id=\"skin_lbl").Count);
            Assert.DoesNotMatch("id=\"skin_lbl\\w+\"[^>]*></", page);
        }

        [Theory]
        [InlineData("headerBackgroundColor headerFontColor headerLinkColor headerFontHoverColor primaryColor secondaryColor textLinkColor")]
        [InlineData("appBackgroundColor circleColor1 circleColor2 circleColor3 circleColor4")]
        public async Task Colours_AreShownAgainOnceSaved(string ids)
        {
            // Gives each box a distinct value, for example "#123450" for the first id and
            // "#123451" for the second.
            var values = ids.Split(' ').Select((id, i) => (id, "#12345" + i)).ToDictionary(v => v.id, v => v.Item2);
            // The save is checked on a fresh GET, because Page_Load reads the file only then.
            await Load(await Load(), values: values);
            string page = await Load();
            foreach (var value in values)
                Assert.Contains($"value=\"{value.Value}\" maxlength=\"7\" name=\"skin${value.Key}\"", page);
        }

        [Fact]
        public async Task ExampleLink_IsInTheSavedTextLinkColour()
        {
            await Load(await Load(), values: new Dictionary<string, string> { ["textLinkColor"] = "#abcdef" });
            Assert.Contains("id=\"skin_lblExampleLink\"><a href=\"#\" style=\"color: #abcdef\"", await Load());
        }

        [Fact]
        public async Task EmptyBox_SavesNoColour()
        {
            await Load(await Load(), values: new Dictionary<string, string> { ["primaryColor"] = "#aaaaaa" });
            await Load(await Load(), values: new Dictionary<string, string> { ["primaryColor"] = "" });
            // The expected markup has no value attribute, which is how an empty box renders.
            Assert.Contains("<input type=\"text\" maxlength=\"7\" name=\"skin$primaryColor\"", await Load());
        }

        [Theory]
        [InlineData("fileLogo", "logoPreview")]
        [InlineData("fileMobile", "mobilePreview")]
        public async Task Logo_IsStoredAndPreviewed(string file, string image)
        {
            string page = await Load(await Load(), files: (file, Png));
            Assert.Contains("value=\"Remove logos\"", page);
            Assert.Equal(Png, await Host.Client.GetByteArrayAsync(Src(page, image)));
        }

        [Fact]
        public async Task SavingWithNoImage_KeepsTheLogo()
        {
            await Load(await Load(), files: ("fileLogo", Png));
            await Load(await Load());
            // An ".aspx" name fails the extension check, so this upload must be ignored and the
            // first logo kept.
            await Load(await Load(), fileName: "notes.aspx", files: ("fileLogo", Png));
            string page = await Load();
            Assert.Contains("id=\"skin_spanLogo\"", page);
            Assert.Equal(Png, await Host.Client.GetByteArrayAsync(Src(page, "logoPreviewThumb")));
        }

        [Fact]
        public async Task Remove_DeletesBothLogos()
        {
            string page = await Load(await Load(), files: new[] { ("fileLogo", Png), ("fileMobile", Png) });
            string[] logos = { Src(page, "logoPreview"), Src(page, "mobilePreview") };
            // Posts the same page back with the remove button, after which both old logo URLs
            // should return 404.
            page = await Load(page, "btnRemove");
            Assert.DoesNotMatch("skin_spanLogo|skin_span1|skin_btnRemove", page);
            foreach (string logo in logos)
                Assert.Equal(HttpStatusCode.NotFound, (await Host.Client.GetAsync(logo)).StatusCode);
        }
    }
}
