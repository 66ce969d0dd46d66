// Stand-in for the AssoPhone SDK (phone number binding; the SDK is not on this machine): the two answers that the
// game's Lua reads, a code, its message and the answer's data.
public class AssoPhone
{
    public class QueryBindStatusData_Out
    {
        public int retCode;
        public string retMsg;
        public int data;
    }

    public class SendSmsCode_Out
    {
        public int retCode;
        public string retMsg;
        public string data;
    }
}
