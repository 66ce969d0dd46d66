/*
 * Bundles a function name, code, message, type, order id and event name as public fields, with no
 * behavior.
 */
namespace SuperSDKForUnity3D.Class
{
    public class Data
    {
        public string functionName;

        public int code;

        public string msg;

        public int type;

        public string orderId;

        public string eventname;
    }
}
