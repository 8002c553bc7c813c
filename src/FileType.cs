/*
 * Lists every file the installer requests from the update server, with each member's Description
 * attribute giving its on-disk file name. The installer walks these members by integer index from
 * zero, so they must keep their default consecutive values. The member name itself is sent to the
 * server as the request.
 */
using System;
using System.ComponentModel;

namespace SelmeRex
{
    /// <summary>
    /// Enum of files that are sent from the server.
    /// </summary>
    public enum FileType
    {
        [Description("RalsaNixAnalyzer_Client.dll")]
        ClientDLL,
        [Description("RalsaNixAnalyzer_Client.ex4")]
        ClientEx4,
        [Description("RalsaNixAnalyzer_Provider.dll")]
        ProviderDLL,
        [Description("RalsaNixAnalyzer_Provider.ex4")]
        ProviderEx4,
        [Description("RalsaNixAnalyzer_Plugin.ex4")]
        PluginEx4,
        [Description("IconLike.bmp")]
        IconLike,
        [Description("IconLiked.bmp")]
        IconLiked,
        [Description("IconSubscribe.bmp")]
        IconSubscribe,
        [Description("IconUnlike.bmp")]
        IconUnLike,
        [Description("IconUnliked.bmp")]
        IconUnliked,
        [Description("IconUnsubscribe.bmp")]
        IconUnsubscribe,
        [Description("RalsaNixAnalyzer_AutoUpdate.exe")]
        AutoUpdate,
        [Description("MSDN.HtmlEditorControl.dll")]
        htmlDLL,
        [Description("Microsoft.mshtml.dll")]
        mshtmlDLL,
        [Description("IconNavigate.bmp")]
        IconNavigate
    }
}
