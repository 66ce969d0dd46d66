// Stand-in for ShareSDK's component (cn.sharesdk.unity3d; the SDK and the platforms' apps are not on this
// machine): it records each share in Shares and answers it as shared, at once, through shareHandler (the result
// holds nothing). The other handlers are kept for the game to set; nothing here answers them.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public class ShareSDK : MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        public EventHandler authHandler;
        public EventHandler shareHandler;
        public EventHandler showUserHandler;
        public EventHandler getFriendsHandler;
        public EventHandler followFriendHandler;

        // The shares so far, oldest first: the platform and the content's parameters.
        public readonly List<KeyValuePair<PlatformType, Hashtable>> Shares = new List<KeyValuePair<PlatformType, Hashtable>>();

        int m_ReqID;

        public int ShareContent(PlatformType platform, ShareContent content)
        {
            int reqID = ++m_ReqID;
            Shares.Add(new KeyValuePair<PlatformType, Hashtable>(platform, content.GetShareParams()));
            if (shareHandler != null)
                shareHandler(reqID, ResponseState.Success, platform, new Hashtable());
            return reqID;
        }
    }
}
