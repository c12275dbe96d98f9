// Stand-in for the enums of Chart_Library.Enmu in the company library Chart_Library (not to be had).
// Only the values TortaVo uses.
namespace Chart_Library.Enmu
{
    /// <summary>Kind of an Auth (login request and the server's answer) or of a UserVcard.</summary>
    public enum type
    {
        Auth,
        AuthFail,
        AuthExpire,
        AuthSuccess,
        AutoLogin,
        Vcard
    }

    public enum ShowType
    {
        ElseLogin
    }

    public enum MessageType
    {
        MenuInfosSYN
    }
}
