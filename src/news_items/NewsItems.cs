/*
 * Keeps a local list of news items and a queue of pending events, stores both as indented JSON in
 * the save folder, and sends the queued events one at a time to an update server. NewsItems holds
 * the data under a Monitor lock on itself and reports unread counts to the window through
 * host-supplied callbacks. NewsItemsUpdate decides when a check may run and posts each event with
 * WebClient as a JSON packet built by hand. On completion it passes the parsed reply to the
 * matching CMD_*_Completed method, which removes the event and saves. The updater then sends the
 * next first event until the queue is empty. The host must assign MForm and the cb* delegates
 * before calling LoadNews, because most paths dereference them with the null-forgiving operator.
 */
using System;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;

namespace news_items {

    /// <summary>
    /// Owns newsFile, its list of news items and its queue of events. Every public method that
    /// changes them takes the Monitor on this instance, and the private helpers marked "In thread
    /// crit section" expect their caller to hold it already.
    /// </summary>
    public class NewsItems {

        /// <summary>
        /// Uses a blocking Invoke to run the unread callback on the window's thread. Every caller
        /// in this class runs it only after its finally block has released the lock, so the
        /// window's thread is never left waiting on a lock held here.
        /// </summary>
        private void async_gui_news_updated( int unread, bool unreadForced ) {

            if( MForm!.InvokeRequired ) {
                MForm.Invoke( new MethodInvoker( delegate () {
                    cbOnNewsUpdated!.Invoke( unread, unreadForced );
                } ) );
            } else {
                cbOnNewsUpdated!.Invoke( unread, unreadForced );
            }
        }

        // Lock/Unlock for gui, data file and events list.
        public Form? MForm = null;
        /// <summary>
        /// Receives log lines through async_gui_log_add, already tagged with "{news}".
        /// </summary>
        public del_DebugLog? cbDebugLog = null;
        public del_OnNewsUpdated? cbOnNewsUpdated = null;
        public del_CloseNews? cbCloseNews = null;

        /// <summary>
        /// The getters and setters below are supplied by the host. Each is called with the !
        /// operator, so each must be assigned before the first call that reaches it.
        /// </summary>
        public del_GetColorMode? cbGetColorMode = null;
        public del_GetLanguage? cbGetLanguage = null;
        public del_GetUUID? cbGetUUID = null;
        public del_GetSaveFolder? cbGetSaveFolder = null;
        public del_GetServerDNS? cbGetServerDNS = null;
        public del_GetProductID? cbGetProductID = null;
        public del_GetProductName? cbGetProductName = null;
        public del_GetMachineGeoInformation? cbGetMachineGeoInformation = null;
        public del_GetNewsEnabled? cbGetNewsEnabled = null;
        public del_GetLastNewsCheck? cbGetLastNewsCheck = null;
        public del_SetLastNewsCheck? cbSetLastNewsCheck = null;
        public del_GetUpdateNewsInterval? cbGetUpdateNewsInterval = null;
        public del_SetUpdateNewsInterval? cbSetUpdateNewsInterval = null;
        public del_OpenBrowser? cbOpenBrowser = null;
        /// <summary>
        /// Given a news item's html and its sig, returns whether they match. CMD_1001_Completed
        /// drops any item for which it returns false.
        /// </summary>
        public del_CheckSignature? cbCheckSignature = null;


        /// <summary>
        /// Gives the updater its back reference. NewsItemsUpdate reaches both the callbacks and
        /// newsFile through news!, so this link must exist before any update call.
        /// </summary>
        public NewsItems() {
            newsUpdate.news = this;
        }

        /// <summary>
        /// Takes the same Monitor that the methods below use, so outside code can hold it across
        /// several reads of newsFile. Call Leave only when this returned true. Because Monitor is
        /// reentrant, methods here still run on the thread that holds it.
        /// </summary>
        public bool Enter() {

            bool lockTaken = false;
            Monitor.Enter( this, ref lockTaken );
            return lockTaken;
        }

        public void Leave() {

            Monitor.Exit( this );
        }


        public  const      string K2X_NEWS_JSON     = "news.json";
        /// <summary>
        /// LoadNews replaces this whole object when it deserializes the file. Read and write it
        /// only under the lock.
        /// </summary>
        public NewsFile newsFile   = new();

        public NewsItemsUpdate newsUpdate = new( );



        /// <summary>
        /// Recovery path used by every catch block. It empties both lists, cancels any running
        /// check and deletes news.json, so the next load starts from nothing. Its own exceptions
        /// are swallowed so a catch block can call it safely.
        /// </summary>
        private void Clear() {

            // In thread crit section.

            try {

                if( newsFile == null )
                    newsFile = new();

                newsFile.news. Clear();
                newsFile.events. Clear();

                // CancelUpdateCheck also goes through RegistryUpdate, so it stores the current
                // time as the last check and sets a 20-hour interval.
                newsUpdate. CancelUpdateCheck();

                string newsFilePathFile = GetNewsPathFile();
                if( File.Exists( newsFilePathFile ) ) {
                    File. Delete( newsFilePathFile ) ;
                }

            } catch( Exception ) {
            }
        }

        private string GetNewsPathFile() {

            // Joins the host's save folder with "news.json". The folder callback must be set
            // before the first load or save.
            return Path.Combine( cbGetSaveFolder !(), K2X_NEWS_JSON) ;
        }

        private void SaveNews() {

            JsonSerializerOptions options = new JsonSerializerOptions {
                WriteIndented = true
            };

            // Rewrites the whole file on each call. A write failure propagates to the caller's
            // catch, which then clears everything through Clear.
            byte[] utf8Bytes = JsonSerializer.SerializeToUtf8Bytes( newsFile, options );
            File.WriteAllBytes( GetNewsPathFile(), utf8Bytes );
        }

        /// <summary>
        /// Removes any item with the same newsID, then inserts the new item before the first item
        /// whose issued is strictly later. This keeps the list ascending, with equal stamps in
        /// arrival order. For example, with issued values [1,3,3,5], a new item at 3 stops the loop
        /// at index 3 and the list becomes [1,3,3,new 3,5].
        /// </summary>
        private void AddNewsItem( NewsItem newsItem ) {

            // In thread crit section.

            // replace first if exists:
            DeleteNewsItem( newsItem.newsID );

            // Maintaining time stamp in ascending order.
            // issued ascending
            int index;
            for( index = 0; index < newsFile.news.Count; index++ ) {
                
                if( newsItem.issued < newsFile.news[index].issued )
                    break;
            }

            newsFile.news.Insert( index, newsItem );
        }

        private void DeleteNewsItem( int newsID ) {

            // In thread crit section.

            int count = newsFile.news.Count;
            // Counts down so that RemoveAt never shifts an entry that has not been checked yet.
            // Every item with that newsID is removed, not only the first.
            while( (count = count -1) >= 0 ) {
                if( newsID == newsFile.news[ count].newsID ) {
                    newsFile.news.RemoveAt( count );
                }
            }
        }

        private void AddEventItem( NewsEvent eventItem ) {

            // In thread crit section.

            newsFile.events. Add( eventItem );
        }

        /// <summary>
        /// Removes only the first queued event for which NewsEvent.Equals is true. If no event
        /// matches, it does nothing.
        /// </summary>
        private void DeleteEventItem( NewsEvent eventItem ) {

            // In thread crit section.

            for( int i = 0; i < newsFile.events.Count; i++ ) {

                if( eventItem.Equals( newsFile.events[ i ] ) ) {
                    newsFile.events.RemoveAt( i);
                    break;
                }
            }
        }


        /// <summary>
        /// Loads news.json if it exists, starts an update check, and reports the unread count to
        /// the window. If anything fails, it clears the data and logs the error, and the window is
        /// not told.
        /// </summary>
        public
        void LoadNews() {

            // -- CRITICAL SECTION for gui and this class! --
            int unread      = 0;
            bool unreadForced= false;

            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );

                // Load from file
                string newsFilePathFile = GetNewsPathFile();
                if( File.Exists( newsFilePathFile ) ) {

                    Byte[] jsonBytes = File. ReadAllBytes( newsFilePathFile ) ;
                    Utf8JsonReader reader = new Utf8JsonReader( jsonBytes );
                    // Replaces newsFile wholesale. Items and events held in memory before this
                    // point are discarded.
                    newsFile = JsonSerializer. Deserialize<NewsFile>( ref reader )!;

                }

                // Runs while the lock is still held. StartUpdateCheck may call
                // HasEventRequestNewNews and AddEventItem, which take the same Monitor again on
                // this thread, and the reentrant lock lets them proceed.
                newsUpdate. StartUpdateCheck( );

                // Inform GUI first
                for( int i = 0; i < newsFile.news.Count; i++ ) {

                    // An item counts as unread while viewed is 0. unreadForced is set if any
                    // unread item has a nonzero force. For example, viewed [0,1,0] with force
                    // [0,0,1] gives unread 2 and forced true.
                    if( 0 == newsFile.news[ i ].viewed ) {

                        unread++;
                        if( 0 != newsFile.news[ i ].force )
                            unreadForced = true;
                    }
                }

            } catch( Exception w ) {

                // The in-memory data and the file are wiped before logging, and the method returns
                // without notifying the window.
                Clear();

                string s = string.Format("[x] Error: Loading News data: {0}.\r\n", w.ToString());
                newsUpdate.async_gui_log_add( s );
                return;

            } finally {

                if( lockTaken )
                    Monitor.Exit( this );
            }
            // --

            async_gui_news_updated( unread, unreadForced );
        }


        /// <summary>
        /// StartUpdateCheck uses this so a second ID request (1000) is not queued while one is
        /// already waiting. Any exception gives false.
        /// </summary>
        public bool HasEventRequestNewNews() {

            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );

                // Step trough events
                for( int i = 0; i < newsFile.events.Count; i++ ) {

                    if( newsFile.events[ i ].c == (int)NewsItemsUpdate.REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS ) {
                        return true;
                    }
                }

            } catch( Exception ) {
            } finally {
                if( lockTaken )
                    Monitor.Exit( this );
            }

            return false;
        }

        /// <summary>
        /// Takes no lock itself. AddEventItem appends, so index 0 is the oldest queued event and
        /// the queue is handled first in, first out.
        /// </summary>
        public NewsEvent? GetFirstEvent() {

            if( newsFile.events.Count > 0 ) {
                return newsFile.events[ 0 ];
            }

            return null;
        }

        /// <summary>
        /// Appends an event, marks the item as viewed when the command is 1005, saves, and kicks
        /// off an update check. Unread counts are recomputed, and the window notified, only for
        /// 1005, because only that command changes viewed.
        /// </summary>
        public void AddEventItem( int c, int newsID = 0, string link = "" ) {

            // -- CRITICAL SECTION for gui and this class! --
            int unread      = 0;
            bool unreadForced= false;
        
            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );

                NewsEvent newsEventItem = new();
                newsEventItem.c = c;
                newsEventItem.newsID = newsID;
                newsEventItem.link = link;

                AddEventItem( newsEventItem );

                if( (int)NewsItemsUpdate.REQUEST_TYPE.UNEWS_CMD_VIEWED_ID == c) {
                    for( int i = 0; i < newsFile.news.Count; i++ ) {
                        if( newsFile.news[ i ].newsID == newsID ) {
                            // Only the first item with this newsID is marked. If no item matches,
                            // the event is still queued and saved.
                            newsFile.news[ i ].viewed = 1;
                            break;
                        }
                    }
                }

                SaveNews();

                // If a request is already running (wc is set), this only logs and returns.
                // Otherwise the new event may be sent at once.
                newsUpdate.StartUpdateCheck();

                if( (int)NewsItemsUpdate.REQUEST_TYPE.UNEWS_CMD_VIEWED_ID == c ) {
                    for( int i = 0; i < newsFile.news.Count; i++ ) {

                        if( 0 == newsFile.news[ i ].viewed ) {

                            unread++;
                            if( 0 != newsFile.news[ i ].force )
                                unreadForced = true;
                        }
                    }
                }

            } catch( Exception w ) {

                Clear();

                string s = string.Format("[x] Error: AddEventItem News data: {0}.\r\n", w.ToString());
                newsUpdate.async_gui_log_add( s );
                return;

            } finally {

                if( lockTaken )
                    Monitor.Exit( this );
            }
            // --

            if( (int)NewsItemsUpdate.REQUEST_TYPE.UNEWS_CMD_VIEWED_ID == c) {
                async_gui_news_updated( unread, unreadForced );
            }
        }


        /// <summary>
        /// Reconciles the local list with the server's full list of IDs and queues a data request
        /// (1001) for any IDs not held yet. For example, local IDs [4,7] and server IDs [7,9,12]
        /// leave local [7] and newsIDs [9,12], and link becomes "9,12".
        /// </summary>
        public void CMD_1000_Completed( ref CMD_1000_Response resp1000, NewsEvent OriginalEventItem ) {

            // -- CRITICAL SECTION for gui and this class! --
            int unread      = 0;
            bool unreadForced= false;

            // Runs before the lock is taken, so the check time and the server's frequency are
            // stored even if the steps below fail.
            newsUpdate.RegistryUpdate(resp1000.frequency);  // First !!!

            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );

                // Items
                // Remove from news.json if not on list:
                int count = newsFile.news.Count;
                // Counts down so that RemoveAt on the local list does not disturb the indexes
                // still to be visited. An item stays only if its newsID appears in the server
                // list.
                while( (count = count -1)>= 0 ) {
                    int index;
                    for( index = 0; index < resp1000.newsIDs.Count; index++ ) {
                        if( resp1000.newsIDs[ index] == newsFile.news[ count].newsID)
                            break;
                    }
                    if(index == resp1000.newsIDs.Count) {
                        newsFile.news.RemoveAt(count);
                    }
                }

                // No need to check signature if already present

                // Remove entries from resp1000.newsIDs[count] found in newsFile.news[].newsID
                // Count down, so removing does not disturb the remaining indexes
                count = resp1000.newsIDs.Count;        // Count is delta now 
                // This shrinks resp1000.newsIDs to the IDs missing locally. The caller's response
                // object is changed through ref.
                while( (count = count -1)>= 0 ) {
                    int index;
                    for( index = 0; index < newsFile.news.Count; index++ ) {
                        if(newsFile.news[ index].newsID == resp1000.newsIDs[ count])
                            break;
                    }
                    if(index != newsFile.news.Count) {
                        resp1000.newsIDs.RemoveAt(count);
                    }
                }

                if( resp1000.newsIDs.Count > 0 ) {

                    string linktext = string.Empty;
                    int index;
                    // Joins the remaining IDs with commas and no trailing comma. The index is
                    // advanced before the comma test for that reason.
                    for( index = 0; index < resp1000.newsIDs.Count; ) {

                        linktext += resp1000.newsIDs[ index].ToString();

                            index ++;
                        if(index < resp1000.newsIDs.Count)
                            linktext += ",";
                    }

                    NewsEvent newsEventItem = new();
                    newsEventItem.c = (int)NewsItemsUpdate.REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS_DATA;
                    newsEventItem.newsID = 0;
                    newsEventItem.link = linktext;

                    // The new event goes behind any events already queued. The updater reaches it
                    // after this event is removed and the queue advances.
                    AddEventItem( newsEventItem );
                }

                // Remove original event item
                DeleteEventItem( OriginalEventItem );

                SaveNews();


                for( int i = 0; i < newsFile.news.Count; i++ ) {

                    if( 0 == newsFile.news[i].viewed ) {
                        
                        unread++;
                        if(0 != newsFile.news[i].force )
                            unreadForced = true;
                    }
                }

            } catch( Exception w ) {

                Clear();

                string s = string.Format("[x] Error: CMD_1000_SyncNewsItems News data: {0}.\r\n", w.ToString());
                newsUpdate.async_gui_log_add( s );
                return;

            } finally {

                if( lockTaken )
                    Monitor.Exit( this );
            }
            // --


            async_gui_news_updated( unread, unreadForced );
        }


        /// <summary>
        /// Verifies each returned item's html against its sig, stores the items that pass, removes
        /// the handled event, saves and recounts unread items. An item with a bad signature is
        /// logged and skipped, and it is not requested again.
        /// </summary>
        public void CMD_1001_Completed( ref CMD_1001_Response resp1001, NewsEvent OriginalEventItem ) {

            // -- CRITICAL SECTION for gui and this class! --
            int unread      = 0;
            bool unreadForced= false;

            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );


                for( int i = 0; i < resp1001.news.Count; i++ ) {

                    bool bHtmlSignatureOk = cbCheckSignature! ( resp1001.news[ i ].html, resp1001.news[ i ].sig! );
                    if(bHtmlSignatureOk == false) {
                        newsUpdate.async_gui_log_add( "[x] Error: Wrong Signature for news item\r\n" );
                        continue;
                    }

                    // Mark the stored item as checked
                    resp1001.news[ i ].sig =  "[Ok]";

                    // AddNewsItem replaces any stored item with the same newsID and keeps the list
                    // ordered by issued.
                    AddNewsItem( resp1001.news[ i ] );
                }

                // Remove original event item
                DeleteEventItem( OriginalEventItem );

                SaveNews();


                for( int i = 0; i < newsFile.news.Count; i++ ) {

                    if( 0 == newsFile.news[i].viewed ) {
                        
                        unread++;
                        if(0 != newsFile.news[i].force )
                            unreadForced = true;
                    }
                }

            } catch( Exception w ) {

                Clear();

                string s = string.Format("[x] Error: CMD_1001_AddNewsItems News data: {0}.\r\n", w.ToString());
                newsUpdate.async_gui_log_add( s );
                return;

            } finally {

                if( lockTaken )
                    Monitor.Exit( this );
            }
            // --


            async_gui_news_updated( unread, unreadForced );
        }

        // cmd=1005
        public void CMD_1005_Completed( NewsEvent OriginalEventItem ) {

            // The server's reply is not read. The viewed flag was already set when AddEventItem
            // queued the event, so this only dequeues it and saves.
            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );

                // Remove original event item
                DeleteEventItem( OriginalEventItem );

                SaveNews();

            } catch( Exception w ) {

                Clear();

                string s = string.Format("[x] Error: CMD_1005_Completed News data: {0}.\r\n", w.ToString());
                newsUpdate.async_gui_log_add( s );

            } finally {

                if( lockTaken )
                    Monitor.Exit( this );
            }
        }

        // cmd=1006
        public void CMD_1006_Completed( NewsEvent OriginalEventItem ) {

            // The server's reply is not read. This only dequeues the clicked-link event and saves
            // the file.
            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );

                // Remove original event item
                DeleteEventItem( OriginalEventItem );

                SaveNews();


            } catch( Exception w ) {

                Clear();

                string s = string.Format("[x] Error: CMD_1006_Completed News data: {0}.\r\n", w.ToString());
                newsUpdate.async_gui_log_add( s );

            } finally {

                if( lockTaken )
                    Monitor.Exit( this );
            }
        }

        // no cmd
        public void CMD_Error_Remove( NewsEvent OriginalEventItem ) {

            // Drops an event that cannot be sent or whose reply failed to parse, so the next check
            // does not send it again.
            bool lockTaken = false;
            try {
                Monitor.Enter( this, ref lockTaken );

                // Remove original event item
                DeleteEventItem( OriginalEventItem );

                SaveNews();


            } catch( Exception w ) {

                Clear();

                string s = string.Format("[x] Error: CMD_Error_Remove: {0}.\r\n", w.ToString());
                newsUpdate.async_gui_log_add( s );

            } finally {

                if( lockTaken )
                    Monitor.Exit( this );
            }
        }
    }





    /// <summary>
    /// Runs the network side. It gates checks by time, sends the queued events in order, and routes
    /// each reply back into NewsItems. The fields wc and eventItem together hold the state of the
    /// one request that can be in flight.
    /// </summary>
    public class NewsItemsUpdate {

        public NewsItems? news = null;
        
        /// <summary>
        /// Version packed as major*1000000 + minor*1000 + build and sent as "v". For example,
        /// 2.5.13 gives 2005013.
        /// </summary>
        private      uint appVersionInteger = 0;


        public const string UNEWS_NEWS_PHP = "unews.php" ;

        /// <summary>
        /// These numbers are the "c" values stored in NewsEvent and sent to the server.
        /// </summary>
        public enum REQUEST_TYPE {							// Command
            UAPI_CMD__MISSING     = 0,

            UNEWS_CMD_REQUEST_NEWS_IDS	= 1000,
            UNEWS_CMD_REQUEST_NEWS_IDS_DATA	= 1001,

            UNEWS_CMD_VIEWED_ID		= 1005,
            UNEWS_CMD_CLICKED_LINK	= 1006,
        }

        /// <summary>
        /// The event currently being sent. It is null when idle and cleared by ResetUpdate.
        /// </summary>
        private NewsEvent? eventItem = null;

        private string appVersion = "";

        /// <summary>
        /// Non-null while a check is running. StartUpdateCheck refuses to begin another check while
        /// it is set.
        /// </summary>
        private WebClient? wc = null;


        public NewsItemsUpdate( ) {

            // These are settings for the whole process. The OR adds TLS 1.2 to the protocols
            // already enabled instead of replacing them.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            appVersion = Assembly.GetExecutingAssembly().GetName().Version!.Major.ToString() + "."+
                         Assembly.GetExecutingAssembly().GetName().Version!.Minor.ToString() + "."+
                         Assembly.GetExecutingAssembly().GetName().Version!.Build.ToString();

            appVersionInteger =(uint)(Assembly.GetExecutingAssembly().GetName().Version!.Major * 1000000 +
                         Assembly.GetExecutingAssembly().GetName().Version!.Minor * 1000 +
                         Assembly.GetExecutingAssembly().GetName().Version!.Build);

        }


        /// <summary>
        /// Tags every line so the host can tell it apart from its main log. For example, "[x]
        /// Error: x" becomes "{news}[x] Error: x".
        /// </summary>
        public void async_gui_log_add( string s ) {

            s = "{news}" + s;       // For gui to differentiate from Main log

            // Posted, not waited for: callers may hold the lock that the window's thread waits on.
            if( news!.MForm!.InvokeRequired ) {
                news.MForm.BeginInvoke( new MethodInvoker( delegate () {
                    news.cbDebugLog!( s );
                } ) );
            } else {
                news.cbDebugLog!( s );
            }
        }

        // Pending update contents stuff
        public const  long MAX_UPDATE_INTERVAL = 24*30;	// = 720 = 30 Days
        /// <summary>
        /// In hours, like the other intervals. CancelUpdateCheck stores this value.
        /// </summary>
        public const  long CANCELED_UPDATE_INTERVAL = 20;
        public const  long ERROR_UPDATE_INTERVAL = 24;		// hours !!!

        /// <summary>
        /// Clamps the interval to between 0 and 720 hours, records now as the last check time, and
        /// stores the interval only when it differs. For example, a server value of 1000 becomes
        /// 720, and -5 becomes 0.
        /// </summary>
        public void RegistryUpdate( long interval ) {

            if( interval < 0 ) {
                interval = 0;
            } else if( interval > MAX_UPDATE_INTERVAL ) {
                interval = MAX_UPDATE_INTERVAL;
            }

            // Stored as a Windows file time so that StartUpdateCheck can read it back with
            // DateTime.FromFileTime.
            long mTime = DateTime.Now.ToFileTime();

            news!.cbSetLastNewsCheck!( mTime );    // store it async anyway, so pass it now
            string s = string.Format("[-] Set New LastNewsUpdateCheck = {0}.\r\n", DateTime.FromFileTime( mTime ).ToString() );
            async_gui_log_add( s );

            // Report Infos
            long checkInterval = news!.cbGetUpdateNewsInterval!();

            if( interval != checkInterval ) {

                checkInterval = interval;
                news!.cbSetUpdateNewsInterval!( checkInterval );    // store it async anyway, so pass it now

                s = string.Format("[-] Set New NewsUpdateInterval = {0} hours.\r\n", checkInterval );
                async_gui_log_add( s );
            }
        }


        /// <summary>
        /// Backs off by setting a 24-hour interval and clears wc so a later StartUpdateCheck can
        /// begin again. The event that failed stays queued unless the caller removed it.
        /// </summary>
        private void OnErrorInUpdate( string error = "" ) {

            RegistryUpdate( ERROR_UPDATE_INTERVAL );
            ResetUpdate();

            if( error.Length > 0 ) {
                async_gui_log_add( error );
            }
        }

        /// <summary>
        /// Disposes the client and forgets the current event, which returns the updater to idle.
        /// </summary>
        private void ResetUpdate() {

            if( wc != null ) {
                wc.Dispose();
                wc = null;
            }

            eventItem = null;
        }


        // Check if:
        // -- We are allowed to lookup now
        // -- Send the pending events as json data
        // -- Update interval for next event, if in answer
        // -- Post-Event to main, log and write to disk
        public void StartUpdateCheck() {

            // Pending events are sent whatever the time. The one-hour gate only decides whether a
            // new ID request (1000) is also queued. With no pending events, a check runs only once
            // the stored interval has passed since the last check.
            if( true != news!.cbGetNewsEnabled!() ) {

                async_gui_log_add("[-] News is disabled.\r\n");
                return;
            }

            // wc doubles as the busy flag, so at most one request sequence runs at a time.
            if( wc != null ) {
                async_gui_log_add("[x] News Update check already in progress.\r\n");
                return;
            }

            // The client is created before the time tests. Every path that stops without sending
            // must call ResetUpdate, or later checks would log "already in progress" forever.
            wc = new WebClient();
            wc.UploadProgressChanged += new UploadProgressChangedEventHandler( UploadStringProgressCallback );
            wc.UploadStringCompleted += new UploadStringCompletedEventHandler( UploadStringCallbackCompleted );

            // Check if valid time for lookup -> Event time + Lookup time
            DateTime lastNewsCheckTime = DateTime.FromFileTime(news!.cbGetLastNewsCheck!()) ;

            // if pending events check this ASAP
            if( news!.newsFile.events.Count  > 0 ) {

                // Check ASAP
                // ÜNEWS_CMD_VIEWED | ÜNEWS_CMD_CLICKED_LINK 
                // ÜNEWS_CMD_REQUEST_NEWS_IDS | ÜNEWS_CMD_REQUEST_NEWS_IDS_DATA 
                if( lastNewsCheckTime.AddHours(1) < DateTime.Now ) {

                    // AddEventItem saves the file and calls StartUpdateCheck again. That nested
                    // call returns early because wc is already set.
                    if( news.HasEventRequestNewNews() == false ) {
                        news.AddEventItem( (int)REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS, 0, "");
                                        // optional newsID, link
                    }

                } else {

                    ulong diffMins = (ulong)(DateTime.Now - lastNewsCheckTime).TotalMinutes;
                    string s = string.Format("[-] {0} minutes ago was the last news update check, do not force a check yet(min 1 hour).\r\n", diffMins);
                    async_gui_log_add( s );
                }


            } else { // No events, check if we are ready to lookup updates

                // For example, with a last check at 10:00 and an interval of 24, the next check is
                // due at 10:00 the next day. At 16:00 this logs 18 more hours.
                long checkInterval = news!.cbGetUpdateNewsInterval!();

                if( lastNewsCheckTime.AddHours(checkInterval) > DateTime.Now) {
                    string s = string.Format("[-] Waiting {0} more hours for a news update check.\r\n", (lastNewsCheckTime.AddHours(checkInterval) - DateTime.Now).TotalHours);
                    async_gui_log_add( s );
                    ResetUpdate();
                    return;
                }

                news.AddEventItem( (int)REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS, 0, "");
                                // optional newsID, link
            }

            // When we are here we are ready to send news update events
            async_gui_log_add("----------------\r\n");

            // The oldest queued event is sent first.
            eventItem = news.GetFirstEvent();
            if( eventItem == null) {
                ResetUpdate();
                return;
            }

            // Cause oherwise: System.InvalidOperationException: 'An asynchronous operation is already in progress.'
            ThreadPool. QueueUserWorkItem( new WaitCallback( delegate(object? a) {
                // Because the work is queued, StartUpdateCheck returns to its caller, which may be
                // LoadNews or AddEventItem still holding the lock, before the request is built.
                SendUpdateState();
            } ),  null );

        }


        /// <summary>
        /// If a request is running, CancelAsync makes the completion callback report Cancelled.
        /// OnErrorInUpdate then resets the state and stores 24 hours, replacing the 20 set below.
        /// </summary>
        public void CancelUpdateCheck() {

            if( wc != null ) {
                wc.CancelAsync();
            } else {
                ResetUpdate();
            }

            RegistryUpdate( CANCELED_UPDATE_INTERVAL );
        }

        /// <summary>
        /// Logs the event being sent and then posts it. An unknown command is removed from the
        /// queue and the updater goes idle, so the remaining events wait for the next
        /// StartUpdateCheck.
        /// </summary>
        private void SendUpdateState() {

            string s;
            switch( eventItem!.c ) {

                case (int)REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS:
                    s = string.Format("[ ] Event Request new News.\r\n" );
                    break;

                case (int)REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS_DATA:
                    s = string.Format("[ ] Event Request News IDs contents. ({0})\r\n", eventItem.link);
                    break;

                case (int)REQUEST_TYPE.UNEWS_CMD_VIEWED_ID:
                    s = string.Format("[ ] Event viewed ID. (" + eventItem.newsID.ToString() + ")\r\n");
                    break;

                case (int)REQUEST_TYPE.UNEWS_CMD_CLICKED_LINK:
                    s = string.Format("[ ] Event clicked ID-Link. ({0})({1})\r\n", eventItem.newsID, eventItem.link);
                    break;

                default:
                case (int)REQUEST_TYPE.UAPI_CMD__MISSING:
                    news!.CMD_Error_Remove( eventItem );
                    ResetUpdate();
                    return ;
            }

            async_gui_log_add( s );

            RequestFromUpdateServer();
        }


        /// <summary>
        /// Builds the packet, for example
        /// {"a":7,"c":1000,"v":2005013,"u":"…","newsID":0,"link":"","delta":42}, and posts it
        /// without waiting. The reply arrives in UploadStringCallbackCompleted.
        /// </summary>
        private void RequestFromUpdateServer() {

            string mUUID = string.Empty;
            news!.cbGetUUID!( ref mUUID );
            int mPid = news!.cbGetProductID!();
            string mProductName = news!.cbGetProductName!();

            // Seconds elapsed since the event's issued time, measured when it is sent.
            long delta = (long)(DateTime.Now - eventItem!.issued).TotalSeconds;

            // The packet is built by hand; link and UUID are JSON-escaped as they are inserted.
            string s = "\"a\":{0},\"c\":{1},\"v\":{2},\"u\":\"{3}\",\"newsID\":{4},\"link\":\"{5}\",\"delta\":{6}";
            s = string.Format(s,
                mPid,
                eventItem.c,
                appVersionInteger,
                JsonEncodedText.Encode( mUUID ),
                eventItem.newsID,
                JsonEncodedText.Encode( eventItem.link ),
                delta
                );

            string jsonUpdatePacket = "{" + s + "}";


            wc!.Headers[HttpRequestHeader.UserAgent]     = mProductName + " " + appVersion;
            wc.Headers[HttpRequestHeader.ContentType]   = "application/json;charset=UTF-8";
            wc.Headers[HttpRequestHeader.Accept]        = "application/json";

            // The language, the host's geo string and the standard UTC offset, which excludes
            // daylight saving, are joined with commas, as in "de,<geo>,01:00:00;".
            string mLanguage2 = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.ToLower();
            string mGeoInfo   = news!.cbGetMachineGeoInformation!();
            string mTimeZone  = TimeZoneInfo.Local.BaseUtcOffset.ToString(); // With 00:00:00
            wc.Headers[HttpRequestHeader.AcceptLanguage]
                                        = mLanguage2 + "," + mGeoInfo + "," + mTimeZone + ";";

            try {
                string mSDnsAPI = news!.cbGetServerDNS!() + UNEWS_NEWS_PHP;
                // "unews.php" is appended directly to the host's server string, so that value must
                // end with a path separator. Synchronous failures, such as a malformed Uri, take
                // the back-off path.
                wc.UploadStringAsync( new Uri( mSDnsAPI ), jsonUpdatePacket );

            } catch( Exception w ) {

                string s2 = string.Format("[x] Error: {0}.\r\n", w.ToString());
                OnErrorInUpdate( s2 );
            }
        }
        private void UploadStringProgressCallback( object sender, UploadProgressChangedEventArgs e ) {
        }

        /// <summary>
        /// A cancelled or failed request backs off. Otherwise the command decides which handler
        /// parses e.Result. After a handler returns, the next first event is sent on the same
        /// client, so the queue drains one request at a time until it is empty.
        /// </summary>
        private void UploadStringCallbackCompleted( object? sender, UploadStringCompletedEventArgs e ) {

            if( e.Cancelled || e.Error != null ) {

                string eError = (e.Error != null ? e.Error.ToString() : "");
                string s = string.Format("[x] Error: {0}.\r\n", eError);
                OnErrorInUpdate( s );

                return;
      	    }

            try {

                switch( eventItem!.c ) {

                case (int)REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS: {
                        // Failures while parsing the reply here land in the catch below. Failures
                        // inside CMD_1000_Completed are handled within it.
                        CMD_1000_Response resp1000 = JsonSerializer.Deserialize<CMD_1000_Response>( e.Result )!;
                        news!.CMD_1000_Completed( ref resp1000, eventItem );
                        break;
                    }

                case (int)REQUEST_TYPE.UNEWS_CMD_REQUEST_NEWS_IDS_DATA: {
                        CMD_1001_Response resp1001 = JsonSerializer.Deserialize<CMD_1001_Response>( e.Result )!;
                        news!.CMD_1001_Completed( ref resp1001, eventItem );
                        break;
                    }

                // ----------
                case (int)REQUEST_TYPE.UNEWS_CMD_VIEWED_ID:     {
                        news!.CMD_1005_Completed( eventItem );
                        break;
                    }

                case (int)REQUEST_TYPE.UNEWS_CMD_CLICKED_LINK:  {
                        news!.CMD_1006_Completed( eventItem );
                        break;
                    }

                // ----------
                default:
                case (int)REQUEST_TYPE.UAPI_CMD__MISSING: {
                        // An unknown command stops the sequence without removing the event.
                        ResetUpdate();
                        return ;
                    }
                }


            } catch( Exception w ) {

                string s = string.Format("[x] Error: parsing json data: {0}.\r\n", w.ToString());
                // The event is removed before backing off, so a reply that cannot be parsed is not
                // requested again.
                news!.CMD_Error_Remove( eventItem! );
                OnErrorInUpdate( s );

                return;
            }

            // The handler removed the event it processed, so index 0 now holds the next one.
            eventItem = news!.GetFirstEvent();
            if( eventItem == null) {
                ResetUpdate();
                return;
            }

            // Next event
            SendUpdateState();
        }
    }
}
