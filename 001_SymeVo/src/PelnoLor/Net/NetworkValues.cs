/*
 * Declares the protocol's numeric codes as constants grouped into plain classes. The groups cover
 * message header length, message types and subtypes, network events, sync operations, entity
 * kinds, movement states, info categories and goods operations. None of the classes hold state or
 * logic.
 */
namespace PelnoLor.Net
{
    public class NetworkValues
    {
        public const byte LEN_MSG_HEAD = 12;

        public const byte MSG_TYPE_CHAT = 1;
        public const byte MSG_TYPE_GAME = 2;

        /// <summary>
        /// Chat subtypes are numbered 1 to 7 within MSG_TYPE_CHAT.
        /// </summary>
        public const byte MSG_SUBTYPE_C2S_CHAT_REQ = 1;
        public const byte MSG_SUBTYPE_S2C_CHAT_NTF = 2;
        public const byte MSG_SUBTYPE_C2S_PLAYER_CHAT_REQ = 3;
        public const byte MSG_SUBTYPE_S2C_PLAYER_CHAT = 4;
        public const byte MSG_SUBTYPE_C2S_CHAT_BLACKLIST_BY_ID = 5;
        public const byte MSG_SUBTYPE_C2S_CHAT_BLACKLIST_BY_NAME = 6;
        public const byte MSG_SUBTYPE_S2C_CHAT_BLACKLIST_ACK = 7;

        /// <summary>
        /// Game subtypes restart at 1 and run to 18, overlapping the chat numbers, so a subtype
        /// identifies a message only together with its MSG_TYPE value.
        /// </summary>
        public const byte MSG_SUBTYPE_C2S_LOGIN_REQ = 1;
        public const byte MSG_SUBTYPE_S2C_LOGIN_ACK = 2;
        public const byte MSG_SUBTYPE_C2S_ROLE_LIST_REQ = 3;
        public const byte MSG_SUBTYPE_S2C_ROLE_LIST_ACK = 4;
        public const byte MSG_SUBTYPE_C2S_CREATE_ROLE_REQ = 5;
        public const byte MSG_SUBTYPE_S2C_CREATE_ROLE_ACK = 6;


        //# 进入新地图通知
        public const byte MSG_SUBTYPE_S2C_ENTER_MAP_NTF = 7;
        //# 客户端地图加载完毕
        public const byte MSG_SUBTYPE_C2S_MAP_LOADING_FINISHED_REQ = 8;
        //# 实体同步通知
        public const byte MSG_SUBTYPE_S2C_ENTITY_SYNC_NTF = 9;
        //# 角色移动
        public const byte MSG_SUBTYPE_C2S_MOVE_REQ = 10;
        //# 施法
        public const byte MSG_SUBTYPE_C2S_CAST_SPELL_REQ = 11;
        //# 施法
        public const byte MSG_SUBTYPE_S2C_CAST_SPELL_NTF = 12;
        //# 技能效果
        public const byte MSG_SUBTYPE_C2S_SPELL_EFFECT_REQ = 13;
        //# 技能效果
        public const byte MSG_SUBTYPE_S2C_SPELL_EFFECT_NTF = 14;
        //# 请求人物数据
        public const byte MSG_SUBTYPE_C2S_PLAYER_INFO_REQ = 15;
        //#人物数据
        public const byte MSG_SUBTYPE_S2C_PLAYER_INFO_ACK = 16;
        //# 物品操作请求
        public const byte MSG_SUBTYPE_C2S_GOODS_OPERATE_REQ = 17;
        //# 物品操作请回应    
        public const byte MSG_SUBTYPE_S2C_GOODS_OPERATE_ACK = 18;

        /// <summary>
        /// Event codes start at 100, clear of every subtype value declared here.
        /// </summary>
        public const byte EVENT_CONNECTFAILED = 100;
        public const byte EVENT_CONNECTSUCCESS = 101;
        public const byte EVENT_DISCONNECTED = 102;
        public const byte EVENT_NETWRITEERROR = 103;
        public const byte EVENT_NETREADERROR = 104;

        /// <summary>
        /// Sync operation codes are declared as int, unlike the byte-typed message codes above.
        /// </summary>
        public const int SYNC_TYPE_UPDATE = 1;
        public const int SYNC_TYPE_CREATE = 2;
        public const int SYNC_TYPE_DELETE = 3;
    }

    /// <summary>
    /// Entity kind codes, with 0 named ENTITY_TYPE_NULL.
    /// </summary>
    public class Entity
    {
        public const int ENTITY_TYPE_NULL = 0;
        public const int ENTITY_TYPE_PLAYER = 1;
        public const int ENTITY_TYPE_NPC = 2;
        public const int ENTITY_TYPE_GAME_OBJECT = 3;
    }

    /// <summary>
    /// Movement states are consecutive codes from 0 to 5, with 0 the stopped state.
    /// </summary>
    public class MovementState
    {
        //# 不动
        public const int MOVEMENT_STATE_STOPPED = 0;
        //# 向位置移动
        public const int MOVEMENT_STATE_FORWARD = 1;
        //# 向目标移动
        public const int MOVEMENT_STATE_FORWARD2TARGET = 2;
        //# 击退
        public const int MOVEMENT_STATE_KNOCKED_BACK = 3;
        //# 被黑洞吸进去
        public const int MOVEMENT_STATE_SUCKED_IN = 4;
        //# 向目标飞
        public const int MOVEMENT_STATE_LEAPING = 5;
    }

    /// <summary>
    /// Info category codes numbered 1 to 3.
    /// </summary>
    public class InfoType
    {
        public const int InfoType_ATTR = 1;
        public const int InfoType_ACHIEVE = 2;
        public const int InfoType_BACKPAKER = 3;
    };

    /// <summary>
    /// Goods operation codes numbered 1 to 5.
    /// </summary>
    public class GoodsOperateType
    {
        //    #消耗品使用
        public const int GOODS_OPERATE_CONSUMABLE_USE = 1;
        //    #礼包使用
        public const int GOODS_OPERATE_GIFT_USE = 2;
        //    #装备培养
        public const int GOODS_OPERATE_EQUIPMENT_UPGRADE = 3;
        //    #装备突破
        public const int GOODS_OPERATE_EQUIPMENT_UPGRADE_MAX = 4;
        //    #装备卖出
        public const int GOODS_OPERATE_EQUIPMENT_SELL = 5;
    }
}
