// Stand-in for ShareSDK's ShareContent (cn.sharesdk.unity3d; the SDK is not on this machine): what a share holds.
// Each setter keeps its value under its name in lower camel case (SetTitle: "title"); a platform's own content goes
// under "customizeShareParams", by the platform's number.
using System.Collections;

namespace cn.sharesdk.unity3d
{
    public class ShareContent
    {
        readonly Hashtable shareParams = new Hashtable();
        readonly Hashtable customizeShareParams = new Hashtable();

        public void SetHidePlatforms(string[] value) { shareParams["hidePlatforms"] = value; }
        public void SetTitle(string value) { shareParams["title"] = value; }
        public void SetText(string value) { shareParams["text"] = value; }
        public void SetUrl(string value) { shareParams["url"] = value; }
        public void SetImagePath(string value) { shareParams["imagePath"] = value; }
        public void SetImageUrl(string value) { shareParams["imageUrl"] = value; }
        public void SetImageArray(string[] value) { shareParams["imageArray"] = value; }
        public void SetShareType(int value) { shareParams["shareType"] = value; }
        public void SetTitleUrl(string value) { shareParams["titleUrl"] = value; }
        public void SetComment(string value) { shareParams["comment"] = value; }
        public void SetSite(string value) { shareParams["site"] = value; }
        public void SetSiteUrl(string value) { shareParams["siteUrl"] = value; }
        public void SetAddress(string value) { shareParams["address"] = value; }
        public void SetFilePath(string value) { shareParams["filePath"] = value; }
        public void SetMusicUrl(string value) { shareParams["musicUrl"] = value; }
        public void SetLatitude(string value) { shareParams["latitude"] = value; }
        public void SetLongitude(string value) { shareParams["longitude"] = value; }
        public void SetSource(string value) { shareParams["source"] = value; }
        public void SetAuthor(string value) { shareParams["author"] = value; }
        public void SetSafetyLevel(int value) { shareParams["safetyLevel"] = value; }
        public void SetContentType(int value) { shareParams["contentType"] = value; }
        public void SetHidden(int value) { shareParams["hidden"] = value; }
        public void SetIsPublic(bool value) { shareParams["isPublic"] = value; }
        public void SetIsFriend(bool value) { shareParams["isFriend"] = value; }
        public void SetIsFamily(bool value) { shareParams["isFamily"] = value; }
        public void SetFriendsOnly(bool value) { shareParams["friendsOnly"] = value; }
        public void SetGroupID(string value) { shareParams["groupID"] = value; }
        public void SetAudioPath(string value) { shareParams["audioPath"] = value; }
        public void SetVideoPath(string value) { shareParams["videoPath"] = value; }
        public void SetNotebook(string value) { shareParams["notebook"] = value; }
        public void SetTags(string value) { shareParams["tags"] = value; }
        public void SetPrivateStatus(int value) { shareParams["privateStatus"] = value; }
        public void SetObjectID(string value) { shareParams["objectID"] = value; }
        public void SetAlbumID(string value) { shareParams["albumID"] = value; }
        public void SetEmotionPath(string value) { shareParams["emotionPath"] = value; }
        public void SetExtInfoPath(string value) { shareParams["extInfoPath"] = value; }
        public void SetSourceFileExtension(string value) { shareParams["sourceFileExtension"] = value; }
        public void SetSourceFilePath(string value) { shareParams["sourceFilePath"] = value; }
        public void SetThumbImageUrl(string value) { shareParams["thumbImageUrl"] = value; }
        public void SetUrlDescription(string value) { shareParams["urlDescription"] = value; }
        public void SetBoard(string value) { shareParams["board"] = value; }
        public void SetMenuX(float value) { shareParams["menuX"] = value; }
        public void SetMenuY(float value) { shareParams["menuY"] = value; }
        public void SetVisibility(string value) { shareParams["visibility"] = value; }
        public void SetBlogName(string value) { shareParams["blogName"] = value; }
        public void SetRecipients(string value) { shareParams["recipients"] = value; }
        public void SetCCRecipients(string value) { shareParams["cCRecipients"] = value; }
        public void SetBCCRecipients(string value) { shareParams["bCCRecipients"] = value; }
        public void SetAttachmentPath(string value) { shareParams["attachmentPath"] = value; }
        public void SetDesc(string value) { shareParams["desc"] = value; }
        public void SetIsPrivateFromSource(bool value) { shareParams["isPrivateFromSource"] = value; }
        public void SetResolveFinalUrl(bool value) { shareParams["resolveFinalUrl"] = value; }
        public void SetFolderId(int value) { shareParams["folderId"] = value; }
        public void SetTweetID(string value) { shareParams["tweetID"] = value; }
        public void SetToUserID(string value) { shareParams["toUserID"] = value; }
        public void SetPermission(string value) { shareParams["permission"] = value; }
        public void SetEnableShare(bool value) { shareParams["enableShare"] = value; }
        public void SetImageWidth(float value) { shareParams["imageWidth"] = value; }
        public void SetImageHeight(float value) { shareParams["imageHeight"] = value; }
        public void SetAppButtonTitle(string value) { shareParams["appButtonTitle"] = value; }
        public void SetAndroidExecParam(Hashtable value) { shareParams["androidExecParam"] = value; }
        public void SetAndroidMarkParam(string value) { shareParams["androidMarkParam"] = value; }
        public void SetIphoneExecParam(Hashtable value) { shareParams["iphoneExecParam"] = value; }
        public void SetIphoneMarkParam(string value) { shareParams["iphoneMarkParam"] = value; }
        public void SetIpadExecParam(Hashtable value) { shareParams["ipadExecParam"] = value; }
        public void SetIpadMarkParam(string value) { shareParams["ipadMarkParam"] = value; }
        public void SetTemplateArgs(Hashtable value) { shareParams["templateArgs"] = value; }
        public void SetTemplateId(string value) { shareParams["templateId"] = value; }
        public void SetFacebookHashtag(string value) { shareParams["facebookHashtag"] = value; }
        public void SetFacebookQuote(string value) { shareParams["facebookQuote"] = value; }
        public void SetMessengerGif(string value) { shareParams["messengerGif"] = value; }
        public void SetEnableClientShare(bool value) { shareParams["enableClientShare"] = value; }
        public void SetEnableSinaWeiboAPIShare(bool value) { shareParams["enableSinaWeiboAPIShare"] = value; }
        public void SetEnableAdvancedInterfaceShare(bool value) { shareParams["enableAdvancedInterfaceShare"] = value; }
        public void SetSinaShareEnableShareToStory(bool value) { shareParams["sinaShareEnableShareToStory"] = value; }
        public void SetMiniProgramUserName(string value) { shareParams["miniProgramUserName"] = value; }
        public void SetMiniProgramPath(string value) { shareParams["miniProgramPath"] = value; }
        public void SetMiniProgramWithShareTicket(bool value) { shareParams["miniProgramWithShareTicket"] = value; }
        public void SetMiniProgramType(int value) { shareParams["miniProgramType"] = value; }
        public void SetMiniProgramHdThumbImage(string value) { shareParams["miniProgramHdThumbImage"] = value; }
        public void SetSubreddit(string value) { shareParams["subreddit"] = value; }

        public void SetShareContentCustomize(PlatformType platform, ShareContent content)
        {
            customizeShareParams[((int)platform).ToString()] = content.GetShareParams();
        }

        public Hashtable GetShareParams()
        {
            Hashtable all = new Hashtable(shareParams);
            if (customizeShareParams.Count > 0)
                all["customizeShareParams"] = customizeShareParams;
            return all;
        }

        public string GetShareParamsStr()
        {
            return MiniJSON.jsonEncode(GetShareParams());
        }
    }
}
