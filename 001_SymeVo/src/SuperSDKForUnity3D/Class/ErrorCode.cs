/*
 * Negative integer failure codes, one per operation, with NOT_INIT set apart at -100; as const
 * values they are copied into callers at compile time.
 */
namespace SuperSDKForUnity3D.Class
{
    public class ErrorCode
    {
        public const int INIT_FAILED = -2;

        public const int LOGIN_FAILED = -3;

        public const int LOGOUT_FAILED = -4;

        public const int HAS_FASTLOGIN_FAILED = -5;

        public const int GET_LOGOUT_TYPE_FAILED = -6;

        public const int PAY_FAILED = -7;

        public const int NOT_INIT = -100;
    }
}
