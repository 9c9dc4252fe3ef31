/*
 * Tests the news feature through MainForm. Stored writes a news.json beside the profiles before
 * the form starts. Saved reads that file back to see viewed marks and queued events. Window
 * reaches the form's news window, which is null while it is closed. Tests that need network
 * traffic start a server from UpdateTests and switch news updates on in the registry after Fresh
 * has switched them off. Its log of posted requests shows what the program sent.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using news_items;
using Xunit;

namespace keys2xinput_gui.Tests
{
    public class NewsTests
    {
        /// <summary>
        /// Items built by Item carry the literal sig "[Ok]". SIG replaces it wherever an item must
        /// fail the signature check, as the wrong-signature assertions expect.
        /// </summary>
        private const string SIG = "c2lnbmVkIGJ5IG5vYm9keQ==";

        /// <summary>
        /// Builds one news item as JSON. viewed and force are 0 or 1, and the html holds one link
        /// whose address ends in the id.
        /// </summary>
        private static string Item(int id, int viewed, int force = 0) =>
            "{\"newsID\": " + id + ", \"issued\": \"2026-12-0" + id + "T10:00:00\", \"html\": \"<p>News " + id + " <a href='https://news.example/" + id + "'>more</a></p>\", " +
            "\"sig\": \"[Ok]\", \"viewed\": " + viewed + ", \"force\": " + force + "}";

        private static string NewsJson => Path.Combine(K2XFolder.GetDefaultIniFolder(), "news.json");

        /// <summary>A news.json beside the profiles, as an earlier run left it.</summary>
        private static void Stored(params string[] items)
        {
            TestEnv.Fresh();
            K2XFolder.DumpAllProfiles();
            File.WriteAllText(NewsJson, "{\"news\": [" + string.Join(",", items) + "], \"events\": []}");
        }

        private static NewsFile Saved() => System.Text.Json.JsonSerializer.Deserialize<NewsFile>(File.ReadAllText(NewsJson));

        private static NewsWindow Window(MainForm form) => Ui.Field<NewsWindow>(form, "news_window");

        [Fact]
        public void LoadNews_CountsTheUnreadItems()
        {
            Stored(Item(1, 1), Item(2, 0), Item(3, 0));
            using (MainForm form = Ui.Start())
            {
                // Two of the three stored items are unread, so the news button shows "2". No item
                // is forced, so the window stays closed.
                Assert.Equal("2", Ui.Field<Button>(form, "bt_news").Text);
                Assert.Null(Window(form));
                // Fresh switched news updates off, so loading logs that news is disabled instead
                // of contacting a server.
                Assert.Contains("{news}[-] News is disabled.", form.tb_update_log.Text);
            }
        }

        [Fact]
        public void UnreadForcedItem_OpensTheWindowOnIt()
        {
            // Item 2 is unread and forced, so the window opens on it at start and marks it viewed
            // in the file at once.
            Stored(Item(1, 1), Item(2, 0, 1));
            using (MainForm form = Ui.Start())
            {
                Assert.NotNull(Window(form));
                Assert.StartsWith("News 2", Ui.Field<LinkLabel>(Window(form), "lb_html").Text);
                Assert.Equal(1, Saved().news.Single(n => n.newsID == 2).viewed);
            }
        }

        [Fact]
        public void ViewingAndOpeningALink_MarkTheItemAndQueueTheirEvents()
        {
            Stored(Item(1, 0), Item(2, 0));
            using (MainForm form = Ui.Start())
            {
                // Opening the window shows the first unread item and marks it, so the unread count
                // falls from 2 to 1.
                Ui.Click(form, "bt_news");
                NewsWindow window = Window(form);
                LinkLabel html = Ui.Field<LinkLabel>(window, "lb_html");
                Assert.Equal("News 1 more", html.Text);
                Assert.Equal("1", Ui.Field<Button>(form, "bt_news").Text);

                // Ui.Call invokes the window's link handler directly with the item's first link,
                // as a click on it would.
                Ui.Call(window, "lb_html_LinkClicked", html, new LinkLabelLinkClickedEventArgs(html.Links[0]));
                Ui.Click(window, "bt_next");

                NewsFile saved = Saved();
                Assert.All(saved.news, n => Assert.Equal(1, n.viewed));
                // Expected order: viewing item 1 queues a 1005 event with no link, its link click
                // queues a 1006 event with the link, and moving on to item 2 queues another 1005.
                Assert.Equal(new[] { "1005:1:", "1006:1:https://news.example/1", "1005:2:" },
                    saved.events.Select(e => e.c + ":" + e.newsID + ":" + e.link));
                // With no unread items left, the button text is empty rather than "0".
                Assert.Equal("", Ui.Field<Button>(form, "bt_news").Text);

                Ui.Click(window, "bt_close");
                Assert.Null(Window(form));
            }
        }

        [Fact]
        public void ServerList_DropsItemsItNoLongerLists_AndAsksForTheMissing_WhoseSignatureMustHold()
        {
            Stored(Item(1, 0), Item(2, 0));
            // The server lists items 2 and 5, both carrying SIG. Item 1 is stored but no longer
            // listed.
            string served = "[" + Item(2, 0).Replace("[Ok]", SIG) + "," + Item(5, 0).Replace("[Ok]", SIG) + "]";
            using (UpdateTests.Server server = new UpdateTests.Server("2.0.0", news: served))
            {
                K2XRegistry.SetNewsAutoUpdate(true);
                using (MainForm form = Ui.Start())
                {
                    Assert.True(Ui.WaitFor(() => form.tb_update_log.Text.Contains("Wrong Signature for news item")));
                    // A 1000 request is posted first. Because item 5 is listed but not stored, a
                    // 1001 request naming it in its link field follows.
                    Assert.Contains(server.Log, l => l.StartsWith("POST /unews.php {\"a\":1,\"c\":1000,"));
                    Assert.Contains(server.Log, l => l.StartsWith("POST /unews.php {\"a\":1,\"c\":1001,") && l.Contains("\"link\":\"5\""));
                    // Item 1 is dropped, and item 5 is refused for its signature, so only item 2
                    // remains on disk.
                    Assert.Equal(new[] { 2 }, Saved().news.Select(n => n.newsID));
                }
            }
        }

        [Fact]
        public void QueuedLinkWithBraces_IsSent()
        {
            Stored(Item(1, 1));
            // Adds one queued 1006 event whose link contains braces to the stored events list.
            File.WriteAllText(NewsJson, File.ReadAllText(NewsJson).Replace("\"events\": []",
                "\"events\": [{\"c\": 1006, \"newsID\": 1, \"link\": \"https://news.example/{1}\", \"issued\": \"2026-12-01T10:00:00\"}]"));
            using (UpdateTests.Server server = new UpdateTests.Server("2.0.0"))
            {
                K2XRegistry.SetNewsAutoUpdate(true);
                using (MainForm form = Ui.Start())
                    Assert.True(Ui.WaitFor(() => server.Log.Any(l => l.Contains("\"c\":1006,") && l.Contains("\"link\":\"https://news.example/{1}\""))));
            }
        }

        [Fact]
        public void WrongSignatureLoggedUnderTheLock_LeavesTheLockToTheWindowsThread()
        {
            Stored();
            using (MainForm form = Ui.Start())
            {
                CMD_1001_Response served = new CMD_1001_Response { news = new List<NewsItem> { new NewsItem { newsID = 7, html = "<p>7</p>", sig = SIG } } };
                // Runs the completion handler on a worker thread, as a network callback would. Its
                // item carries SIG, so the handler logs a refusal.
                Thread worker = new Thread(() => form.news.CMD_1001_Completed(ref served, new NewsEvent()));
                worker.Start();
                Thread.Sleep(500);
                // As viewing an item does, while the worker logs the item it refused.
                bool entered = Monitor.TryEnter(form.news, 3000);
                // Exit only if the lock was taken; calling Monitor.Exit without owning it would
                // throw instead of letting the assertion fail.
                if (entered)
                    Monitor.Exit(form.news);
                Assert.True(entered);
                Assert.True(Ui.WaitFor(() => !worker.IsAlive && form.tb_update_log.Text.Contains("Wrong Signature for news item")));
            }
        }

        [Fact]
        public void BrokenNewsFile_IsRemovedAndLogged()
        {
            // "{broken" is not valid JSON. Loading deletes the file and logs the error rather than
            // failing the start.
            Stored("{broken");
            using (MainForm form = Ui.Start())
            {
                Assert.False(File.Exists(NewsJson));
                Assert.Contains("{news}[x] Error: Loading News data", form.tb_update_log.Text);
            }
        }

        [Fact]
        public void NewsSwitchedOff_SendsNothing()
        {
            Stored(Item(1, 0));
            using (UpdateTests.Server server = new UpdateTests.Server("2.0.0"))
            using (MainForm form = Ui.Start())
            {
                // The condition is never true, so this just waits one second to give any request
                // time to arrive before checking that none did.
                Ui.WaitFor(() => false, 1000);
                Assert.Empty(server.Log);
            }
        }
    }
}
