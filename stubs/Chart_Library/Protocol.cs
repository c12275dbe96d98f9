// Stand-in for the message classes of Chart_Library.Protocol and Chart_Library.Organization in the
// company library Chart_Library (not to be had). Each message is one XML element named after its
// class (XmlSerializer), e.g. <Auth><from>..</from><type>Auth</type>...</Auth>.
using Chart_Library.Enmu;

namespace Chart_Library.Protocol
{
    public class Element
    {
        public string from;
    }

    public class Auth : Element
    {
        public type type;
        /// <summary>In the server's answer: the date the licence ends or ended.</summary>
        public string version;
        public string UserName;
        public string UserID;
        public ShowType ShowType;
    }

    public class Message : Element
    {
        public MessageType MessageType;
        public string to;
        public string room;
        public string roomID;
        public string Content;
    }
}

namespace Chart_Library.Organization
{
    public class UserVcard : Chart_Library.Protocol.Element
    {
        public type type;
    }

    public class exUser
    {
    }
}
