// Stand-in for FAXCOMEXLib, the fax service's extended COM library (see Outbox.cs): only the
// types and members that SendFaxxp uses. On Windows SendFaxxp references 001's interop instead.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FaxService;

namespace FAXCOMEXLib
{
    public enum FAX_COVERPAGE_TYPE_ENUM
    {
        fcptNONE = 0,
        fcptLOCAL = 1,
        fcptSERVER = 2,
    }

    public interface FaxServer
    {
        void Connect(string bstrServerName);
        void Disconnect();
    }

    public interface FaxSender
    {
        string Name { get; set; }
        string Company { get; set; }
        string OfficePhone { get; set; }
    }

    public interface FaxRecipient
    {
        string FaxNumber { get; set; }
        string Name { get; set; }
    }

    public interface FaxRecipients : System.Collections.IEnumerable
    {
        FaxRecipient Add(string bstrFaxNumber, string bstrRecipientName = "");
    }

    public interface FaxDocument
    {
        string Body { get; set; }
        FaxSender Sender { get; }
        FaxRecipients Recipients { get; }
        string CoverPage { get; set; }
        string Subject { get; set; }
        string Note { get; set; }
        FAX_COVERPAGE_TYPE_ENUM CoverPageType { get; set; }
        object ConnectedSubmit(FaxServer pFaxServer);
    }

    public class FaxServerClass : FaxServer
    {
        internal string serverName;

        public virtual void Connect(string bstrServerName)
        {
            serverName = Outbox.Connect(bstrServerName);
        }

        public virtual void Disconnect()
        {
            serverName = null;
        }
    }

    public class FaxSenderClass : FaxSender
    {
        public virtual string Name { get; set; }
        public virtual string Company { get; set; }
        public virtual string OfficePhone { get; set; }
    }

    public class FaxRecipientClass : FaxRecipient
    {
        public virtual string FaxNumber { get; set; }
        public virtual string Name { get; set; }
    }

    public class FaxRecipientsClass : FaxRecipients
    {
        private readonly List<FaxRecipient> recipients = new List<FaxRecipient>();

        public virtual FaxRecipient Add(string bstrFaxNumber, string bstrRecipientName = "")
        {
            FaxRecipient recipient = new FaxRecipientClass { FaxNumber = bstrFaxNumber, Name = bstrRecipientName };
            recipients.Add(recipient);
            return recipient;
        }

        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return recipients.GetEnumerator();
        }
    }

    public class FaxDocumentClass : FaxDocument
    {
        private readonly FaxSender sender = new FaxSenderClass();
        private readonly FaxRecipientsClass recipients = new FaxRecipientsClass();

        public virtual string Body { get; set; }
        public virtual FaxSender Sender { get { return sender; } }
        public virtual FaxRecipients Recipients { get { return recipients; } }
        public virtual string CoverPage { get; set; }
        public virtual string Subject { get; set; }
        public virtual string Note { get; set; }
        public virtual FAX_COVERPAGE_TYPE_ENUM CoverPageType { get; set; }

        /// <summary>Submits one job for each recipient; returns their ids.</summary>
        public virtual object ConnectedSubmit(FaxServer pFaxServer)
        {
            string server = (pFaxServer as FaxServerClass)?.serverName;
            List<string> ids = new List<string>();
            foreach (FaxRecipient recipient in recipients)
            {
                bool cover = CoverPageType != FAX_COVERPAGE_TYPE_ENUM.fcptNONE;
                if (cover && !System.IO.File.Exists(CoverPage) && CoverPageType == FAX_COVERPAGE_TYPE_ENUM.fcptLOCAL)
                    throw new COMException("The cover page " + CoverPage + " cannot be found.", unchecked((int)0x80070002));
                // Every job goes through Outbox.Submit, which throws when Body is empty or names
                // no file. A fax made only of a cover page is therefore refused here, though the
                // fax service sends one when Body is left unset and a cover page is given.
                ids.Add(Outbox.Submit(server, Body, recipient.FaxNumber, new Dictionary<string, string>
                {
                    { "Recipient", recipient.Name },
                    { "SenderName", sender.Name },
                    { "SenderCompany", sender.Company },
                    { "SenderPhone", sender.OfficePhone },
                    { "Subject", Subject },
                    { "CoverPageType", CoverPageType.ToString() },
                    { "CoverPage", cover ? CoverPage : null },
                    { "Note", cover ? Note : null },
                }));
            }
            return ids.ToArray();
        }
    }
}
