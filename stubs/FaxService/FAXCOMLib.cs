// Stand-in for FAXCOMLib, the fax service's old COM library (see Outbox.cs): only the members
// that SendFaxc calls.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FaxService;

namespace FAXCOMLib
{
    [ComImport]
    [Guid("D73733C8-CC80-11D0-B225-00C04FB6C2F5")]
    [CoClass(typeof(FaxServerClass))]
    public interface FaxServer
    {
        void Connect(string ServerName);
        void Disconnect();
        object CreateDocument(string FileName);
    }

    public interface FaxDoc
    {
        string RecipientName { get; set; }
        string FaxNumber { get; set; }
        string DisplayName { get; set; }
        string SenderCompany { get; set; }
        int Send();
    }

    public class FaxServerClass : FaxServer
    {
        internal string serverName;

        public virtual void Connect(string ServerName)
        {
            serverName = Outbox.Connect(ServerName);
        }

        public virtual void Disconnect()
        {
            serverName = null;
        }

        public virtual object CreateDocument(string FileName)
        {
            return new FaxDocClass(this, FileName);
        }
    }

    public class FaxDocClass : FaxDoc
    {
        private readonly FaxServerClass server;
        private readonly string fileName;
        private static int jobId;

        internal FaxDocClass(FaxServerClass server, string fileName)
        {
            this.server = server;
            this.fileName = fileName;
        }

        public virtual string RecipientName { get; set; }
        public virtual string FaxNumber { get; set; }
        public virtual string DisplayName { get; set; }
        public virtual string SenderCompany { get; set; }

        public virtual int Send()
        {
            Outbox.Submit(server.serverName, fileName, FaxNumber, new Dictionary<string, string>
            {
                { "Recipient", RecipientName },
                { "DisplayName", DisplayName },
                { "SenderCompany", SenderCompany },
            });
            // The number returned is a counter kept by this stub: 1 for the first document sent in
            // the process, then 2, and so on. It is not the id that Outbox writes. The real
            // FaxDoc.Send returns the fax service's job id.
            return ++jobId;
        }
    }
}
