/*
 * Compile-time result codes and string constants. SUCCESS is 1 and the other codes fall between
 * 100 and 115, all positive, so none overlaps the negative values in ErrorCode; 106, 107 and 111
 * have no constant here.
 */
namespace SuperSDKForUnity3D.Class
{
    public class SuperSDKConstants
    {
        public const int SUCCESS = 1;

        public const int CHECK_WITH_NEW_VERSION = 100;

        public const int CHECK_WITHOUT_NEW_VERSION = 101;

        public const int CHECK_WITHOUT_CHECK_VERSION = 102;

        public const int HAS_EXIT_PAGE_AND_PRESS_EXIT = 103;

        public const int HAS_EXIT_PAGE_AND_PRESS_CANCLE = 104;

        public const int NOT_HAS_EXIT_PAGE = 105;

        public const int LOGOUT_WITH_OPEN_OR_NOT_OPEN_LOGIN = 108;

        public const int LOGOUT_WITH_NOT_OPEN_LOGIN = 109;

        public const int LOGOUT_WITH_OPEN_LOGIN = 110;

        public const int LOGOUT_WITH_NO_TYPE = 112;

        public const int LOGOUT_WITH_NO_IMPLEMENT = 113;

        public const int LOGOUT_WITH_NOT_OPEN_LOGOUT_DIALOG = 114;

        public const int LOGOUT_WITH_OPEN_LOGOUT_DIALOG = 115;

        public const string OSDK_CONFIG_ID = "osdk_conf_id";

        /// <summary>
        /// EXT1's string has no digit while EXT2 to EXT4 end in their number, so EXT1 pairs with
        /// "extend", not "extend1".
        /// </summary>
        public const string EXT1 = "extend";

        public const string EXT2 = "extend2";

        public const string EXT3 = "extend3";

        public const string EXT4 = "extend4";

        public const string RoleCreateTime = "roleCreateTime";
    }
}
