/*
 * Keeps TCP connections to other Cebra tools and exchanges CebraMessages with them. The static
 * initToolSocket turns a tool name into a host and port entry, filling in defaults and registering
 * it when needed. It then reuses the ClientSender already bound to that entry, or builds a new
 * client whose constructor connects, creates the sender and starts a receiver thread. Outgoing
 * messages are serialized onto the socket stream, and incoming ones are parsed from a binary frame
 * by receiveCebraMessage and matched to pending orders by identifier. Three synchronized static
 * tables hold clients by upper-case name, senders by entry and entries by tool name. Shutdown
 * waits up to a timeout for pending orders, then closes the connection and clears those tables.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using de.dorsavel.util;
using de.dorsavel.types;
using System.Runtime.InteropServices;

namespace de.dorsavel.cebra.socket {
    /// <summary>
    /// The tool clients are the interface to an other Cebra tool.
    /// </summary>
    [ ComVisible(false) ]
    public class ToolClient
    {
        /// <summary>
        /// All registered tool clients
        /// </summary>
        private static Hashtable allToolClients = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// table with the senders of all connected tools
        /// </summary>
        private static Hashtable tableOfClients = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// table with all registered tools
        /// </summary>
        private static Hashtable tableOfTools = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// LogFile for ClientSocket
        /// </summary>
        private static LogFile toolClientLog = new LogFile(Cebra.cebraLogPath + Cebra.FS + "DorsavelToolClient.log");

        /// <summary>
        /// The log file for this client.
        /// </summary>
        protected internal LogFile lf;

        /// <summary>
        /// Null until init succeeds; shutDown treats a null socket as a failed initialization.
        /// </summary>
        protected internal TcpClient clientSocket;

        /// <summary>
        /// our input stream from the server
        /// </summary>
        protected internal Stream responseStream;

        /// <summary>
        /// our outputstream to the server
        /// </summary>
        protected internal Stream sendStream;

        /// <summary>
        /// table of orders that have been sent to the server
        /// </summary>
        protected internal Hashtable orderTable;

        /// <summary>
        /// Stays null when the connection fails, which is how initToolSocket detects failure.
        /// </summary>
        protected internal ClientSender sender;

        protected internal ClientReceiver receiver;

        /// <summary>
        /// Key under which the sender is stored in tableOfClients, and under which it is removed
        /// again on shutdown.
        /// </summary>
        protected internal ToolEntry hostEntry;

        private string toolName;

        /// <summary>
        /// Tool names from tableOfTools, returned sorted by Utilities.sortStrings.
        /// </summary>
        public static string[] AllRegisteredTools { get { return Utilities.sortStrings(tableOfTools.Keys.GetEnumerator()); } }

        public virtual string ToolName { get { return toolName; } }

        /// <summary>
        /// constructor for 'abstract' access !
        /// </summary>
        internal ToolClient() { }

        /// <summary>
        /// The client is put into allToolClients under the upper-case name before connecting, so it
        /// is listed even if init fails. The steps after init are skipped on failure, leaving
        /// orderTable, sender and receiver null.
        /// </summary>
        internal ToolClient(string name, ToolEntry toolEntry)
        {
            allToolClients[name.ToUpper()] = this;
            toolName = name;

            new SupportClass.Tokenizer(toolEntry.host, ".");
            lf = new LogFile(Cebra.cebraLogPath + Cebra.FS + "ClientAt"
                + (new StringBuilder(toolEntry.host).ToString()).Replace('.', '_')
                + "_" + toolEntry.port.ToString() + ".log");
            if (!init(toolEntry.host, toolEntry.port))
            {
                lf.logMessage("Initialization of client socket failed.");
                return;
            }

            // Created only after a successful connect; shutDownToolClient checks it for null
            // because of this.
            orderTable = Hashtable.Synchronized(new Hashtable(32));

            hostEntry = toolEntry;
            sender = new ClientSender(this);
            // Registering the sender under the entry lets later initToolSocket calls for the same
            // entry share it instead of opening a second connection.
            tableOfClients[hostEntry] = sender;

            // The receiver is started last, once orderTable, hostEntry and sender are set on the
            // client it is given.
            receiver = new ClientReceiver(this, "Receiver for " + toolEntry.host + ":" + toolEntry.port.ToString());
            receiver.Start();
            lf.logMessage("Tool client [" + toolEntry.host + ":" + toolEntry.port.ToString() + "] started.");
        }

        /// <summary>
        /// Orders are keyed by their answer's identifier, the same value answerOrder reads from an
        /// incoming reply.
        /// </summary>
        internal void addOrder(ClientOrder order)
        {
            lock (this)
                orderTable[order.answer.getIdentifier()] = order;
        }

        /// <summary>
        /// A reply with an identifier that has no pending order is dropped. The order is removed
        /// before its answer is filled, so each reply can complete an order at most once.
        /// </summary>
        internal void answerOrder(CebraMessage msg)
        {
            Object aux_coor;
            aux_coor = orderTable[msg.getIdentifier()];
            orderTable.Remove(msg.getIdentifier());

            ClientOrder coor;
            coor = (ClientOrder)aux_coor;
            if (coor == null)
                return;
            // Copying comes before release so the answer already holds the reply's content when it
            // is released.
            coor.answer.copy(msg);
            coor.answer.release();

        }

        /// <summary>
        /// Returns null when the name was never registered; the lookup is case-sensitive.
        /// </summary>
        public static ToolEntry getEntryForTool(string tool)
        {
            return (ToolEntry)tableOfTools[tool];
        }

        /// <summary>
        /// Method to initialize all necessary input and output streams
        /// </summary>
        /// <param name="port">The port where we are to 'listen and read' for the tools.</param>
        /// <returns><code>(true)</code> if initialization succeeded.</returns>
        internal virtual bool init(string hostName, int port)
        {
            // The same stream from the TcpClient serves both reading and writing. Any failure,
            // such as an unknown host or a refused connection, is logged and reported as false.
            try
            {
                lf.logMessage("Try Init with " + hostName + " and " + port.ToString());
                clientSocket = new TcpClient(hostName, port);
                responseStream = clientSocket.GetStream();
                sendStream = clientSocket.GetStream();
                lf.logMessage("Init " + hostName + " at port " + port.ToString());
            }
            catch (System.Exception e)
            {
                lf.logMessage("Exception in " + GetType().FullName + ".init:" + e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses an empty ToolEntry, so host and port come from the defaults in initToolSocket.
        /// </summary>
        public static ClientSender initToolSocket()
        {
            return initToolSocket("undefined Tool Name", new ToolEntry());
        }

        public static ClientSender initToolSocket(string tool)
        {
            ToolEntry te = new ToolEntry();

            return initToolSocket(tool, te);
        }

        /// <summary>
        /// After this method is called one can access the just created client through a unique name - default
        /// This static method makes sure of the uniqueness.
        /// If a Tool Client with the ip address and port already exists the respective one is returned.
        /// Otherwise a new one is initialized
        /// </summary>
        /// <param name="toolName">The unique name of the tool client.</param>
        /// <param name="toolEntry">
        /// The address and port number of the socket to connect to.
        /// </param>
        /// <returns>
        /// The ClientSender object which can send CebraMessages to the respective server socket
        /// The ClientSender object is <code>null</code> if the connection was refused.
        /// </returns>
        public static ClientSender initToolSocket(string toolName, ToolEntry toolEntry)
        {
            ClientSender cs = null;
            string tool = toolName;
            // A null name falls back to the tool name "default".
            if (tool == null) tool = "default";

            ToolEntry t;
            // If the tool is already registered, its stored entry is used and the toolEntry
            // argument is ignored.
            if ((t = getEntryForTool(tool)) == null)
            {
                t = new ToolEntry();
                t.host0 = null;
                t.port0 = null;

                string host;
                int port;

                host = toolEntry.host;
                port = toolEntry.port;
                if (host == null)
                {
                    try
                    {
                        // Without a host in the entry, the default host is used; if getting it
                        // throws, the call gives up with null.
                        host = Cebra.getDefaultHost();
                        toolClientLog.logMessage("Warning: No host entry for tool " + tool + " in configuration file. Using default host " + host + ".");
                    }
                    catch (System.Exception)
                    {
                        Cebra.println("Host " + host + " is unknown.");
                        return (null);
                    }
                }

                String hostname = host;
                if (hostname == null)
                {
                    Cebra.println("Host " + host + " is unknown.");
                    return (null);
                }

                t.host = hostname;

                // A port of 0 means none was given, so the default tool port is used.
                if (port == 0)
                {
                    port = Cebra.DefaultToolPort;
                    toolClientLog.logMessage("Using port " + port.ToString() + " for " + tool + ".");
                }
                t.port = port;

                // Because host and port are already set, registerTool stores t itself. The lookup
                // below then uses the same object that later calls retrieve by name.
                if (!registerTool(tool, t))
                {
                    Cebra.println("Could not register " + tool);
                }
            }

            // An existing sender for this entry is shared, and addUser is called on it.
            if ((cs = (ClientSender)tableOfClients[t]) != null)
            {
                cs.addUser();
                return (cs);
            }
            else
            {
                // With Cebra.debug set, the ToolClientDebug subclass is built instead.
                if (Cebra.debug)
                    cs = (new ToolClientDebug(tool, t)).sender;
                else
                    cs = (new ToolClient(tool, t)).sender;
                // A null sender means the connection failed. Dropping the registration lets a
                // later call resolve the tool again.
                if (cs == null)
                    tableOfTools.Remove(tool);

                return (cs);
            }
        }

        /// <summary>
        /// Reads one frame: 8 bytes identifier, 4 bytes header count, 4 bytes body length, then per
        /// header 5 bytes (type char and length), then the body. Returns null on end of stream, an
        /// unreadable stream, any exception or a short body.
        /// </summary>
        internal virtual CebraMessage receiveCebraMessage()
        {
            CebraMessage newMsg = null;
            sbyte[] buf, dataBuf;
            long id;
            int lHeaders;  // Laenge des Headers in Headers
            int lData = 0;  // Laenge des Objektes in Bytes  (int: max. 2147483647)
            int receivedData = 0;  // tatsaechlich empfangen !
            buf = new sbyte[8];
            try
            {
                if (!responseStream.CanRead)
                    return null;
                // A return of -1 from ReadInput on the first read is treated as a closed
                // connection, with no message.
                if (SupportClass.ReadInput(responseStream, buf, 0, 8) == -1)  // IMPORTANT: 8 !
                    return (CebraMessage)null;

                // The identifier is little-endian: buf[7] ends up as the most significant byte.
                // For example, buf[0]=1, buf[1]=2 and the rest 0 give 0x0201 = 513. The mask stops
                // sign extension of the signed bytes.
                id = 0;
                for (int i = 7; i > 0; i--)
                {
                    id |= buf[i] & 0xFF;
                    id <<= 8;
                }
                id |= buf[0] & 0xFF;

                newMsg = new CebraMessage();   // erst hier wird auf newMsg zugegriffen !
                newMsg.setIdentifier(id);

                // Teil 2: Zwischenraum
                SupportClass.ReadInput(responseStream, buf, 0, 4);

                /* Der header ist fuer Objecte, die lokal angelegt wurden TEMPORAER beliebig lang,
                 * die Objecttypinformation wird angehaengt, sobald das Object transportiert wird !
                 */
                lHeaders = CebraMessage.convertBytesToInt(buf, 0);  // Laenge des Headers berechnen !

                // Teil 3: Objektlaenge aus den naechsten 4 byte filtern !!
                SupportClass.ReadInput(responseStream, buf, 0, 4);
                // Same little-endian decoding over 4 bytes. A set top bit makes lData negative,
                // which takes the empty-body branch and then fails the length check below.
                lData = 0;
                for (int i = 3; i > 0; i--)
                {
                    lData |= buf[i] & 0xFF;
                    lData <<= 8;
                }
                lData |= buf[0] & 0xFF;

                // Teil 4: Aufbau des Heads
                for (int i = 0; i < lHeaders; i++)
                {
                    // buf[0] is the header type; bytes 1 to 4 are its info length, little-endian
                    // with buf[4] most significant.
                    SupportClass.ReadInput(responseStream, buf, 0, 5);  // Header-Type + Laenge der Headerinfo
                    int headerInfoLength = 0;
                    for (int j = 4; j > 1; j--)
                    {
                        headerInfoLength |= buf[j] & 0xFF;
                        headerInfoLength <<= 8;
                    }
                    headerInfoLength |= buf[1] & 0xFF;

                    newMsg.buildHeader((char)buf[0], headerInfoLength);
                }

                // Teil 5: Tatsaechliches Objekt !
                if (lData > 0)
                {
                    // The chunk buffer grows with the body: up to 255 bytes uses 256, up to 2047
                    // uses 2048, anything larger uses 40960. A 5000-byte body is read in one
                    // request of at most 5000 bytes.
                    int dataBufLength = 256;
                    if (lData > 255)
                        dataBufLength = 2048;   // Toleranzbereich vor "Datenbreitenanstieg"
                    if (lData > 2047)
                        dataBufLength = 10 * 4096;
                    dataBuf = new sbyte[lData];
                    sbyte[] dBuf = new sbyte[dataBufLength];
                    while (receivedData < lData)
                    {
                        int noOfBytesToRead = lData - receivedData;
                        if (noOfBytesToRead > dataBufLength)
                            noOfBytesToRead = dataBufLength;
                        // A read returning fewer than 1 byte stops the loop. The shortfall is
                        // caught by the receivedData check after the try block.
                        if ((noOfBytesToRead = SupportClass.ReadInput(responseStream, dBuf, 0, noOfBytesToRead)) < 1)
                        {
                            break;
                        }
                        // Each chunk is appended at offset receivedData, so the body is assembled
                        // in order.
                        Array.Copy((Array)dBuf, 0, (Array)dataBuf, receivedData, noOfBytesToRead);
                        receivedData += noOfBytesToRead;
                    }
                    newMsg.buildBody(dataBuf);
                }
                else
                {    // ObjectLength ist 0 ! => Datum wird nicht mitgesendet
                    receivedData = 0;
                    newMsg.buildBody(new sbyte[0]);
                }
                // immer wenn kompletten Message von Socket empfangen wird.
            }
            catch (SocketException se)
            {
                // Logging is forced on just for this message and then restored, so socket errors
                // are written even while logging is off.
                bool logging = LogFile.loggingEnabled();
                LogFile.enableLogging(true);
                lf.logMessage("Socket Error: " + se);
                LogFile.enableLogging(logging);
                return ((CebraMessage)null);
            }
            catch (OutOfMemoryException oe)
            {
                bool logging = LogFile.loggingEnabled();
                LogFile.enableLogging(true);
                lf.logMessage("Error Receive CebraMessage:: " + oe);
                LogFile.enableLogging(logging);
                return ((CebraMessage)null);
            }
            catch (System.Exception e)
            {
                bool logging = LogFile.loggingEnabled();
                LogFile.enableLogging(true);
                lf.logMessage("Error Receive CebraMessage: " + e);
                LogFile.enableLogging(logging);
                return ((CebraMessage)null);
            }
            // Rejects a frame whose body arrived incomplete. For an empty body both values are 0
            // and the message passes.
            if (receivedData != lData)
            {
                bool logging = LogFile.loggingEnabled();
                LogFile.enableLogging(true);
                lf.logMessage("Error Receive CebraMessage: Only read " + receivedData + " Bytes instead of " + lData);
                LogFile.enableLogging(logging);
                return ((CebraMessage)null);
            }
            return (newMsg);
        }

        /// <summary>
        /// Returns false if the name is taken or a missing host or port cannot be resolved. A copy
        /// is stored only when something had to be filled in; otherwise the given entry object
        /// itself is stored.
        /// </summary>
        public static bool registerTool(string tool, ToolEntry entry)
        {
            if (tableOfTools[tool] != null) return false;
            ToolEntry n = new ToolEntry(entry.host, entry.port);
            bool newEntry = false;
            if (entry.host == null)
            {
                newEntry = true;
                // A missing host comes from host0 via Utilities.checkHostName, or from the default
                // host when host0 is null too.
                n.host0 = entry.host0;
                if (n.host0 == null)
                {
                    try
                    {
                        n.host = Cebra.getDefaultHost();
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                }
                else if ((n.host = Utilities.checkHostName(entry.host0)) == null) return false;
            }
            if (entry.port == 0)
            {
                newEntry = true;
                // A port of 0 is taken from the text in port0; for example, "5000" gives 5000. If
                // port0 is null, the default port is used, and text that does not parse makes the
                // call fail.
                n.port0 = entry.port0;
                try
                {
                    if (n.port0 == null)
                        n.port = Cebra.DefaultToolPort;
                    else
                        n.port = int.Parse(n.port0);
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            if (newEntry)
                tableOfTools[tool] = n;
            else
                tableOfTools[tool] = entry;
            return true;
        }

        /// <summary>
        /// Returns true only when the whole serialized message was handed to the stream without an
        /// exception. False covers a null message, a missing or unwritable stream and write errors.
        /// </summary>
        internal virtual bool sendCebraMessage(CebraMessage msg)
        {
            if (msg == null)
            {
                lf.logMessage("sendCebraMessage: Cannot send NULL-message");
                return (false);
            }
            else
            {
                try
                {
                    if (sendStream == null)
                        return false;

                    if (!sendStream.CanWrite)
                        return false;

                    sbyte[] msgStream = msg.asByteStream();
                    // The signed byte array from asByteStream is converted to bytes before
                    // writing, and its full length is written in one call.
                    sendStream.Write(SupportClass.ToByteArray(msgStream), 0, msgStream.Length);

                    return (true);
                }
                catch (System.Exception e)
                {
                    lf.logMessage("sendCebraMessage: " + e);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false both when the client never connected and when closing throws.
        /// </summary>
        private bool shutDown()
        {
            lf.logMessage("Shut down - remove tool clients");

            // Only the upper-case name is removed here, because a client that never connected was
            // never added to tableOfClients.
            if (clientSocket == null)    // previous initialisation was not successful
            {
                allToolClients.Remove(toolName.ToUpper());
                return false;
            }

            try
            {
                lf.logMessage("Shut down - close streams, sockets...");
                responseStream.Close();
                responseStream = null;
                sendStream.Close();
                sendStream = null;
                clientSocket.Close();

                tableOfClients.Remove(hostEntry);

                // Both the given and the upper-case forms of the name are removed from
                // allToolClients and tableOfTools.
                allToolClients.Remove(toolName);
                allToolClients.Remove(toolName.ToUpper());
                tableOfTools.Remove(toolName);
                tableOfTools.Remove(toolName.ToUpper());
                clientSocket = null;
                sender = null;
                receiver = null;
                return true;
            }
            catch (System.Exception e)
            {
                lf.logMessage("Closing Tool Client: " + e);
            }
            return false;
        }

        /// <summary>
        /// Releases every pending answer without copying a reply into it, so no waiting order is
        /// left open.
        /// </summary>
        internal void answerAllOpenOrders()
        {
            try
            {
                // The keys are taken from a clone, so removing orders while iterating does not
                // break the enumerator. Each key is an order identifier, cast to long.
                IEnumerator iter = ((Hashtable)orderTable.Clone()).Keys.GetEnumerator();
                while (iter.MoveNext())
                {
                    ClientOrder o;
                    long oid;
                    oid = (long)iter.Current;
                    o = (ClientOrder)orderTable[oid];
                    if (o != null)
                    {
                        o.answer.release();
                        orderTable.Remove(oid);
                    }
                }
            }
            catch (System.Exception e)
            {
                lf.logMessage("exception in answerAllOpenOrders: " + e);
            }
        }

        /// <summary>
        /// The keys are copied into a list first, because each shutdown removes entries from
        /// allToolClients while the loop runs.
        /// </summary>
        public static void shutDownAllToolClients(long timeOut)
        {
            IEnumerator iter = new ArrayList(allToolClients.Keys).GetEnumerator();
            while (iter.MoveNext())
                shutDownToolClient((string)iter.Current, timeOut);
        }

        /// <summary>
        /// Returns false when no client is known under the upper-case name.
        /// </summary>
        public static bool shutDownToolClient(string toolName, long timeOut)
        {
            ToolClient tc = (ToolClient)allToolClients[toolName.ToUpper()];
            if (tc == null)
                return (false);

            long tEntry = System.DateTime.Now.Ticks;
            // orderTable is null for a client whose connection failed, so the wait is skipped.
            if (tc.orderTable != null)
                while (tc.orderTable.Count != 0)
                {
                    // Polls every 25 ms until pending orders are gone.
                    Thread.Sleep(25);
                    // timeOut is in milliseconds: DateTime ticks are 100 ns, so 2000 ms becomes
                    // 20,000,000 ticks. On timeout the client is still shut down, with orders
                    // possibly pending.
                    if (System.DateTime.Now.Ticks - tEntry > timeOut * 10000)
                        return tc.shutDown();
                }
            return tc.shutDown();
        }

        /// <summary>
        /// Both logging switches do nothing here; subclasses may override them.
        /// </summary>
        public virtual void SwitchLoggingOff() { }

        public virtual void SwitchLoggingOn() { }

        public override string ToString()
        {
            return "<Tool Client #" + hostEntry + ">";
        }
    }
}
