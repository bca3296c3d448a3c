/*
 * Decides whether a subscription may use a feature and builds the user-facing message when it may
 * not. IsFeatureAvailable checks that the subscription exists and has not expired, then branches
 * on subscription.Code (1 or 2, the numbers GetProductCode gives the two products). For code 2 it
 * also branches on whether the call comes from the self-service portal, where per-user rights from
 * stored settings apply. Refusal texts are resource templates that ReplaceFieldValues fills using
 * the feature-name, product-name and product-code helpers. AreMultiplseServersAllowed separately
 * compares the number of configured servers with the subscription's limit and reports to an
 * optional label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;

using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code.business;


namespace landevo.sforce.webapp.code
{
    /// <summary>
    /// Provides necessary functions for managing with features.
    /// </summary>
    public class Features
    {
        /// <summary>
        /// Features that callers ask IsFeatureAvailable about; GetFeatureString maps each one to
        /// the display text used for the {!Feature} placeholder.
        /// </summary>
        public enum Feature
        {
            Attach,
            MultipleAttachments,
            UpdateAttachment,
            DeleteAttachment,
            ViewAttachment,
            OrganizeFolders,
            SelfServicePortal,
            BarclayEPDQMPI,
            BarclayEPDQCPI,
            AuthorizeNet,

            /// <summary>
            /// MultipleServers is checked against IsEval and MaxServers rather than by product code
            /// alone.
            /// </summary>
            MultipleServers,

            // No feature to check (Attach.aspx passes it for attachments of other fields).
            Nothing
        }

        /// <summary>
        /// Products a feature can be offered under; GetProductCode maps the first two to 1 and 2,
        /// and Unknown to -1.
        /// </summary>
        public enum eProduct
        {
            FTPAttachments,
            FTPAttachmentsPro,
            Unknown
        }

        /// <summary>
        /// Checks if feature is Available
        /// </summary>
        /// <param name="subscription"></param>
        /// <param name="eFeature"></param>
        /// <param name="strError"></param>
        /// <returns></returns>
        public static bool IsFeatureAvailable(Subscription subscription, Feature eFeature, out string strError, bool bIsSelfServicePortal)
        {
            //
            // check if we have proper license
            //
            if (subscription == null)
            {
                // With no subscription, the message proposes the Pro product, and
                // ReplaceFieldValues leaves {!Product} unfilled because there is no subscription
                // to name.
                strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.MissingSubscription, eProduct.FTPAttachmentsPro);
                return false;
            }
            // ExpiresOn is compared with today's date at midnight, so a subscription that expires
            // today still passes.
            if (subscription.ExpiresOn < DateTime.Today)
            {
                strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.SubscriptionExpired, eProduct.FTPAttachmentsPro);
                return false;
            }

            //
            // and from which portal we are calling (normal application or self-service)
            //
            switch (subscription.Code)
            {
                // Code 1 allows only attach, delete and view; every other feature, Nothing
                // included, gets the message inviting an upgrade to Pro.
                case 1:
                    switch (eFeature)
                    {
                        case Feature.Attach:
                        case Feature.DeleteAttachment:
                        case Feature.ViewAttachment:
                            strError = "";
                            return true;

                        default:
                            strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.FTPAttachmentsProFeature, eProduct.FTPAttachmentsPro);
                            return false;
                    }

                case 2:
                    // In the self-service portal, rights come from the SelfServiceProfile stored
                    // in the subscription's settings, not from the product alone.
                    if (bIsSelfServicePortal) 
                    {
                        FTPAttachmentsSettings setting = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));

                        SelfServiceUserProfile profile = setting.SelfServiceProfile;
                        if (profile == null)
                        {
                            strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.MissingSelfServiceSettings, eProduct.FTPAttachmentsPro);
                            return false;
                        }
                        
                        // Both the login and the password must be non-empty before the portal is
                        // granted any feature.
                        if (profile.SelfServiceUserLogin == null || profile.SelfServicePassword == null || profile.SelfServiceUserLogin == "" || profile.SelfServicePassword == "")
                        {
                            strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.MissingSalesforceSettings, eProduct.FTPAttachmentsPro);
                            return false;
                        }
                        
                        // Each of the four attachment operations is gated by its own Can flag, and
                        // a false flag gives the access-denied message.
                        switch (eFeature)
                        {
                            case Feature.Attach:
                                if (!profile.CanUserCreate)
                                {
                                    strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.AccesDenied, eProduct.FTPAttachmentsPro);
                                    return false;
                                }
                                strError = "";
                                return true;

                            case Feature.UpdateAttachment:
                                if (!profile.CanUserUpdate)
                                {
                                    strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.AccesDenied, eProduct.FTPAttachmentsPro);
                                    return false;
                                }
                                strError = "";
                                return true;

                            case Feature.DeleteAttachment:
                                if (!profile.CanUserDelete)
                                {
                                    strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.AccesDenied, eProduct.FTPAttachmentsPro);
                                    return false;
                                }
                                strError = "";
                                return true;

                            case Feature.ViewAttachment:
                                if (!profile.CanUserView)
                                {
                                    strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.AccesDenied, eProduct.FTPAttachmentsPro);
                                    return false;
                                }
                                strError = "";
                                return true;

                            //////////
                            // there only thing we check is License Key
                            //////////
                            case Feature.OrganizeFolders:
                            case Feature.SelfServicePortal:
                                // Folder organisation and the portal itself need nothing beyond
                                // the code-2 subscription that has already been checked.
                                strError = "";
                                return true;


                            case Feature.MultipleServers:
                                // Evaluation subscriptions always pass, and a paid subscription
                                // passes unless its MaxServers is 0. The current number of servers
                                // is not counted here; AreMultiplseServersAllowed does that.
                                if (!subscription.IsEval && subscription.MaxServers == 0)
                                {
                                    strError = Resources.Status.PurchaseMultipleServers;
                                    return false;
                                }
                                strError = "";
                                return true;

                            // Inside the portal, MultipleAttachments, the payment features and
                            // Nothing all land here and are refused, although the non-portal
                            // branch grants MultipleAttachments. The message names no product.
                            default:
                                strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.FeatureNotAvailableGeneric, eProduct.Unknown);
                                return false; 
                        }
                    }
                    else
                    {
                        // Outside the portal, a code-2 subscription gets all attachment
                        // operations, folders and the portal with no further checks.
                        switch (eFeature)
                        {
                            case Feature.Attach:
                            case Feature.MultipleAttachments:
                            case Feature.UpdateAttachment:
                            case Feature.DeleteAttachment:
                            case Feature.ViewAttachment:
                            case Feature.OrganizeFolders:
                            case Feature.SelfServicePortal:
                                strError = "";
                                return true;

                            case Feature.MultipleServers:
                                // The limit test is the same as in the portal branch, but a
                                // refusal uses the MaxServerProfileExceeded text.
                                if (!subscription.IsEval && subscription.MaxServers == 0)
                                {
                                    strError = Resources.Status.MaxServerProfileExceeded;
                                    return false;
                                }
                                strError = "";
                                return true;


                            default:
                                // With no explicit product, ReplaceFieldValues derives one from
                                // the feature, and every feature that reaches this point maps to
                                // Unknown.
                                strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.FeatureNotAvailableGeneric);
                                return false; 
                        }
                    }

                default:
                    // Any other subscription code is refused, and the proposed product is derived
                    // from the feature.
                    strError = ReplaceFieldValues(subscription, eFeature, Resources.Features.FeatureNotAvailableGeneric);
                    return false;
            }
        }

        /// <summary>
        /// Inserts subscription information into error messages
        /// </summary>
        /// <param name="subscription"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public static string ReplaceFieldValues(Subscription subscription, Feature eFeature, string strMessage)
        {
            // The product proposed in the message is the one GetApropriateProductEnum ties to the
            // feature, for example Pro for ViewAttachment and Unknown for AuthorizeNet.
            return ReplaceFieldValues(subscription, eFeature, strMessage, GetApropriateProductEnum(eFeature));
        }


        public static string ReplaceFieldValues(Subscription subscription, Feature eFeature, string strMessage, eProduct product)
        {
            // The subscribe link carries the product code as AppCode only when the code is
            // positive. Pro gives "Subscriptions.aspx?AppCode=2", while Unknown (code -1) leaves
            // AppCode empty.
            strMessage = strMessage.Replace("{!SubscribeLink}", Global.LiveWebApplication + "Subscriptions.aspx?AppCode=" + (GetProductCode(product) > 0 ? GetProductCode(product).ToString() : ""));
            // {!ProposedProduct} is always replaced. {!Product} is filled with the subscription's
            // Name only when a subscription exists; otherwise the placeholder stays in the text.
            // {!Feature} comes from GetFeatureString.
            strMessage = strMessage.Replace("{!ProposedProduct}", GetProductName(product));

            //
            // replace current product name
            //
            if (subscription != null)
                strMessage = strMessage.Replace("{!Product}", ((eObject)subscription).Name);
            
            //
            // replace requested feature
            //
            return strMessage.Replace("{!Feature}", GetFeatureString(eFeature));
        }


        public static string ReplaceFieldValues(HttpContext Context, Subscription subscription, Feature eFeature, string strMessage, eProduct product)
        {
            // The common replacements run first; then {!ApplicationPath} is filled, which needs
            // the current request's application path.
            string strParsedMessage = ReplaceFieldValues(subscription, eFeature, strMessage, product);

            // FOR SELF SERVICE PORTAL

            // (1) replace application path
            strParsedMessage = strParsedMessage.Replace("{!ApplicationPath}", Context.Request.ApplicationPath);

            return strParsedMessage;
        }


        /// <summary>
        /// Values not listed, Nothing among them, map to the Feature_Unknown resource.
        /// </summary>
        public static string GetFeatureString(Feature eFeature)
        {
            switch (eFeature)
            {
                case Feature.Attach: return Resources.Features.Feature_Attach;
                case Feature.UpdateAttachment: return Resources.Features.Feature_UpdateAttachment;
                case Feature.DeleteAttachment: return Resources.Features.Feature_DeleteAttachment;
                case Feature.ViewAttachment: return Resources.Features.Feature_ViewAttachment;
                case Feature.OrganizeFolders: return Resources.Features.Feature_OrganizeFolders;
                case Feature.SelfServicePortal: return Resources.Features.Feature_SelfServicePortal;
                case Feature.BarclayEPDQMPI: return Resources.Features.Feature_BarclayEPDQMPI;
                case Feature.BarclayEPDQCPI: return Resources.Features.Feature_BarclayEPDQCPI;
                case Feature.AuthorizeNet: return Resources.Features.Feature_AuthorizeNet; 
                case Feature.MultipleServers:   return Resources.Features.Feature_MultipleServers;
                case Feature.MultipleAttachments: return Resources.Features.Feature_MultipleAttachments;
                default: return Resources.Features.Feature_Unknown;
            }
        }

        public static string GetApropriateProductName(Feature eFeature)
        {
            return GetProductName(GetApropriateProductEnum(eFeature));
        }


        /// <summary>
        /// Only the four attachment operations, folders and the portal map to Pro.
        /// MultipleAttachments, MultipleServers, the payment features and Nothing map to Unknown.
        /// </summary>
        public static eProduct GetApropriateProductEnum(Feature eFeature)
        {
            switch (eFeature)
            {
                case Feature.Attach:
                case Feature.UpdateAttachment:
                case Feature.DeleteAttachment:
                case Feature.ViewAttachment:
                case Feature.OrganizeFolders:
                case Feature.SelfServicePortal:
                    return eProduct.FTPAttachmentsPro; 

                default:
                    return eProduct.Unknown;
            }            
        }

        /// <summary>
        /// Gives 2 for the features mapped to Pro and -1 for all others.
        /// </summary>
        public static int GetApropriateProductCode(Feature eFeature)
        {
            return GetProductCode(GetApropriateProductEnum(eFeature));
        }



        /// <summary>
        /// These codes match the subscription.Code values tested in IsFeatureAvailable, and -1
        /// marks Unknown.
        /// </summary>
        public static int GetProductCode(eProduct product)
        {
            switch (product)
            {
                case eProduct.FTPAttachments: return 1;
                case eProduct.FTPAttachmentsPro: return 2;
            }
            
            return -1;
        }

        /// <summary>
        /// Unknown falls through to the Product_Unknown resource.
        /// </summary>
        public static string GetProductName(eProduct product)
        {
            switch (product)
            {
                case eProduct.FTPAttachments: return Resources.Features.Product_FTPAttachments;
                case eProduct.FTPAttachmentsPro: return Resources.Features.Product_FTPAttachmentsPro;
            }

            return Resources.Features.Product_Unknown;
        }

        /// <summary>
        /// Checks the number of configured FTP server profiles against the subscription's limit. If
        /// bWantToAddMore is set, it asks whether one more may be added; otherwise it asks whether
        /// the existing count is within the limit.
        /// </summary>
        public static bool AreMultiplseServersAllowed(Subscription subscription, Label lbStatus, bool bWantToAddMore)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
            // Without stored settings there is nothing to count, so the label asks for FTP setup
            // and false is returned.
            if (settings == null)
            {
                if (lbStatus != null) lbStatus.Text = Resources.Errors.SetupFTPSettings;
                return false;
            }

            bool bIsOk = true;
            if (subscription.IsEval)
            {
                // Evaluation subscriptions get at least 2 servers: MaxServers 0 gives a limit of
                // 2, and MaxServers 5 gives 5.
                int nMaxAllowed = subscription.MaxServers > 2 ? subscription.MaxServers : 2;
                // Adding needs the count to be below the limit, while keeping needs it at or below
                // the limit. With a limit of 2 and two servers, adding is refused but keeping is
                // allowed.
                if (bWantToAddMore && settings.FTPServers.Length >= nMaxAllowed) bIsOk = false;
                else if (!bWantToAddMore && settings.FTPServers.Length > nMaxAllowed) bIsOk = false;
                if (!bIsOk && lbStatus != null) lbStatus.Text = Resources.Status.MaxServerProfileExceeded;
            }
            else
            {
                // Paid subscriptions use MaxServers as it is, so with MaxServers 0 even the first
                // server cannot be added.
                if (bWantToAddMore && settings.FTPServers.Length >= subscription.MaxServers) bIsOk = false;
                else if (!bWantToAddMore && settings.FTPServers.Length > subscription.MaxServers) bIsOk = false;
                // The label, when given, is written only on refusal; on success its text is left
                // untouched.
                if (!bIsOk && lbStatus != null) lbStatus.Text = Resources.Status.MaxServerProfileExceeded;
            }

            return bIsOk;
        }

    }
}
