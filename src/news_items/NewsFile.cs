using System;
using System.Collections.Generic;

namespace news_items {

    // Callbacks that NewsItems and the news window call into the program.
    public delegate void del_DebugLog( string s );
    public delegate void del_OnNewsUpdated( int unread, bool unreadForced );
    public delegate void del_CloseNews();
    public delegate int del_GetColorMode();
    public delegate string del_GetLanguage();
    public delegate void del_GetUUID( ref string uuid );
    public delegate string del_GetSaveFolder();
    public delegate string del_GetServerDNS();
    public delegate int del_GetProductID();
    public delegate string del_GetProductName();
    public delegate string del_GetMachineGeoInformation();
    public delegate bool del_GetNewsEnabled();
    public delegate long del_GetLastNewsCheck();
    public delegate void del_SetLastNewsCheck( long lastNewsCheck );
    public delegate long del_GetUpdateNewsInterval();
    public delegate void del_SetUpdateNewsInterval( long updateInterval );
    public delegate void del_OpenBrowser( string url );
    public delegate bool del_CheckSignature( string html, string sig );

    /// <summary>
    /// The contents of news.json: the stored items, issued ascending, and the events not sent yet.
    /// </summary>
    public class NewsFile {
        public List<NewsItem> news { get; set; } = new();
        public List<NewsEvent> events { get; set; } = new();
    }

    public class NewsItem {
        public int newsID { get; set; }
        public DateTime issued { get; set; }
        public string html { get; set; } = "";
        public string? sig { get; set; }
        public int viewed { get; set; }
        public int force { get; set; }
    }

    public class NewsEvent {
        public int c { get; set; }
        public int newsID { get; set; }
        public string link { get; set; } = "";
        public DateTime issued { get; set; } = DateTime.Now;
    }

    public class CMD_1000_Response {
        public long frequency { get; set; }
        public List<int> newsIDs { get; set; } = new();
    }

    public class CMD_1001_Response {
        public List<NewsItem> news { get; set; } = new();
    }
}
