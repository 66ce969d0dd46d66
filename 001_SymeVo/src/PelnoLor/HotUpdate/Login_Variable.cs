namespace PelnoLor.HotUpdate
{
    /// <summary>
    /// The SDK login's answer: its code and ticket.
    /// </summary>
    public static class Login_Variable
    {
        public static int login_code;
        public static string ticket;
    }
}
