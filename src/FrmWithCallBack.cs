/*
 * Keeps an AppSession in Session.xml beside the program: the constructor loads it when the file
 * exists, else keeps a new one, and SaveSession overwrites the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Obsalin
{
    public class FrmWithCallBack : Form
    {
        private static readonly string SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Session.xml");
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(AppSession));

        public AppSession Session { get; private set; } = new AppSession();

        public AppResult Result => Session.Result;

        public FrmWithCallBack()
        {
            if (File.Exists(SessionFile))
                using (var reader = File.OpenRead(SessionFile))
                    Session = (AppSession)Serializer.Deserialize(reader);
        }

        public void SaveSession(bool isProcessing)
        {
            // True stores Completed and false stores Stopped; the tests save Completed to make a
            // form resume its walk.
            Session.LastProcess = (isProcessing ? FormStatus.Completed : FormStatus.Stopped).ToString();
            using (var writer = File.Create(SessionFile))
                Serializer.Serialize(writer, Session);
        }
    }
}
