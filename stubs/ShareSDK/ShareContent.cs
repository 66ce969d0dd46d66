// Stand-in for ShareSDK's ShareContent (cn.sharesdk.unity3d; the SDK is not on this machine): what a share holds.
// Each setter keeps its value under its own name less "Set" (SetTitle: "Title"); a platform's own content goes
// under "Customize", by the platform's name.
using System.Collections;
using System.Runtime.CompilerServices;

namespace cn.sharesdk.unity3d
{
    public class ShareContent
    {
        readonly Hashtable m_Params = new Hashtable();
        readonly Hashtable m_Customize = new Hashtable();

        void Keep(object value, [CallerMemberName] string setter = null)
        {
            m_Params[setter.Substring(3)] = value;
        }

        public void SetHidePlatforms(string[] value) { Keep(value); }
        public void SetTitle(string value) { Keep(value); }
        public void SetText(string value) { Keep(value); }
        public void SetUrl(string value) { Keep(value); }
        public void SetImagePath(string value) { Keep(value); }
        public void SetImageUrl(string value) { Keep(value); }
        public void SetImageArray(string[] value) { Keep(value); }
        public void SetShareType(int value) { Keep(value); }
        public void SetTitleUrl(string value) { Keep(value); }
        public void SetComment(string value) { Keep(value); }
        public void SetSite(string value) { Keep(value); }
        public void SetSiteUrl(string value) { Keep(value); }
        public void SetAddress(string value) { Keep(value); }
        public void SetFilePath(string value) { Keep(value); }
        public void SetMusicUrl(string value) { Keep(value); }
        public void SetLatitude(string value) { Keep(value); }
        public void SetLongitude(string value) { Keep(value); }
        public void SetSource(string value) { Keep(value); }
        public void SetAuthor(string value) { Keep(value); }
        public void SetSafetyLevel(int value) { Keep(value); }
        public void SetContentType(int value) { Keep(value); }
        public void SetHidden(int value) { Keep(value); }
        public void SetIsPublic(bool value) { Keep(value); }
        public void SetIsFriend(bool value) { Keep(value); }
        public void SetIsFamily(bool value) { Keep(value); }
        public void SetFriendsOnly(bool value) { Keep(value); }
        public void SetGroupID(string value) { Keep(value); }
        public void SetAudioPath(string value) { Keep(value); }
        public void SetVideoPath(string value) { Keep(value); }
        public void SetNotebook(string value) { Keep(value); }
        public void SetTags(string value) { Keep(value); }
        public void SetPrivateStatus(int value) { Keep(value); }
        public void SetObjectID(string value) { Keep(value); }
        public void SetAlbumID(string value) { Keep(value); }
        public void SetEmotionPath(string value) { Keep(value); }
        public void SetExtInfoPath(string value) { Keep(value); }
        public void SetSourceFileExtension(string value) { Keep(value); }
        public void SetSourceFilePath(string value) { Keep(value); }
        public void SetThumbImageUrl(string value) { Keep(value); }
        public void SetUrlDescription(string value) { Keep(value); }
        public void SetBoard(string value) { Keep(value); }
        public void SetMenuX(float value) { Keep(value); }
        public void SetMenuY(float value) { Keep(value); }
        public void SetVisibility(string value) { Keep(value); }
        public void SetBlogName(string value) { Keep(value); }
        public void SetRecipients(string value) { Keep(value); }
        public void SetCCRecipients(string value) { Keep(value); }
        public void SetBCCRecipients(string value) { Keep(value); }
        public void SetAttachmentPath(string value) { Keep(value); }
        public void SetDesc(string value) { Keep(value); }
        public void SetIsPrivateFromSource(bool value) { Keep(value); }
        public void SetResolveFinalUrl(bool value) { Keep(value); }
        public void SetFolderId(int value) { Keep(value); }
        public void SetTweetID(string value) { Keep(value); }
        public void SetToUserID(string value) { Keep(value); }
        public void SetPermission(string value) { Keep(value); }
        public void SetEnableShare(bool value) { Keep(value); }
        public void SetImageWidth(float value) { Keep(value); }
        public void SetImageHeight(float value) { Keep(value); }
        public void SetAppButtonTitle(string value) { Keep(value); }
        public void SetAndroidExecParam(Hashtable value) { Keep(value); }
        public void SetAndroidMarkParam(string value) { Keep(value); }
        public void SetIphoneExecParam(Hashtable value) { Keep(value); }
        public void SetIphoneMarkParam(string value) { Keep(value); }
        public void SetIpadExecParam(Hashtable value) { Keep(value); }
        public void SetIpadMarkParam(string value) { Keep(value); }
        public void SetTemplateArgs(Hashtable value) { Keep(value); }
        public void SetTemplateId(string value) { Keep(value); }
        public void SetFacebookHashtag(string value) { Keep(value); }
        public void SetFacebookQuote(string value) { Keep(value); }
        public void SetMessengerGif(string value) { Keep(value); }
        public void SetEnableClientShare(bool value) { Keep(value); }
        public void SetEnableSinaWeiboAPIShare(bool value) { Keep(value); }
        public void SetEnableAdvancedInterfaceShare(bool value) { Keep(value); }
        public void SetSinaShareEnableShareToStory(bool value) { Keep(value); }
        public void SetMiniProgramUserName(string value) { Keep(value); }
        public void SetMiniProgramPath(string value) { Keep(value); }
        public void SetMiniProgramWithShareTicket(bool value) { Keep(value); }
        public void SetMiniProgramType(int value) { Keep(value); }
        public void SetMiniProgramHdThumbImage(string value) { Keep(value); }
        public void SetSubreddit(string value) { Keep(value); }

        public void SetShareContentCustomize(PlatformType platform, ShareContent content)
        {
            m_Customize[platform.ToString()] = content.GetShareParams();
        }

        public Hashtable GetShareParams()
        {
            Hashtable all = new Hashtable(m_Params);
            if (m_Customize.Count > 0)
                all["Customize"] = m_Customize;
            return all;
        }

        public string GetShareParamsStr()
        {
            return MiniJSON.jsonEncode(GetShareParams());
        }
    }
}
